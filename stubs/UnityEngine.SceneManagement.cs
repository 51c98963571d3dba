// Stand-in for UnityEngine.SceneManagement: the active scene's name and the scene switch.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
public enum LoadSceneMode { Single }

public struct Scene
{
	public string name { get; internal set; }
}

public static class SceneManager
{
	public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
	internal static void Loaded(string name) => sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
	internal static void Reset() => sceneLoaded = null;
	/// Destroys every object not kept by DontDestroyOnLoad, makes the scene active and raises sceneLoaded, right away.
	public static void LoadScene(string sceneName)
	{
		Debug.Log("SceneManager: load " + sceneName);
		Engine.LoadScene(sceneName);
	}
	public static AsyncOperation LoadSceneAsync(string sceneName)
	{
		LoadScene(sceneName);
		return new AsyncOperation();
	}
	public static Scene GetActiveScene() => new Scene { name = Engine.scene };
}
}
