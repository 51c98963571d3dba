// Stand-in for the screen-fader asset: a fader kept across scenes that runs its fades and scene loads in order.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Fader
{
	static ScreenFader instance;
	public static ScreenFader Instance
	{
		get { if (instance == null) SetupAsDefaultFader(); return instance; }
	}
	static void Setup<T>() where T : ScreenFader
	{
		if (instance != null) Object.Destroy(instance.gameObject);
		var g = new GameObject("Fader");
		Object.DontDestroyOnLoad(g);
		instance = g.AddComponent<T>();
	}
	public static void SetupAsDefaultFader() => Setup<ScreenFader>();
	public static void SetupAsStripesFader(int numberOfStripes) => Setup<StripeScreenFader>();
	public static void SetupAsSquaredFader(int numberOfSquares) => Setup<SquaredScreenFader>();
}

/// Steps run one after another: a fade waits its time (unscaled), a level load loads the scene.
public class ScreenFader : MonoBehaviour
{
	readonly Queue<(float time, string scene)> steps = new Queue<(float, string)>();
	float left;
	bool fading;

	/// <summary>
	/// Fades here draw nothing and only delay the queued steps; a real screen fader covers or
	/// uncovers the screen over the given time.
	/// </summary>
	public ScreenFader FadeIn(float time) => Then(time, null);
	public ScreenFader FadeOut(float time) => Then(time, null);
	public ScreenFader LoadLevel(string sceneName) => Then(0, sceneName);
	public void StopAllFadings() { steps.Clear(); fading = false; }

	ScreenFader Then(float time, string scene)
	{
		steps.Enqueue((time, scene));
		Run();
		return this;
	}
	void Update()
	{
		if (fading) left -= (float)Engine.Step;
		Run();
	}
	void Run()
	{
		while (steps.Count > 0)
		{
			var (time, scene) = steps.Peek();
			if (scene == null)
			{
				if (!fading) { fading = true; left = time; }
				if (left > 0.0001f) return;
				fading = false;
			}
			steps.Dequeue();
			if (scene != null) SceneManager.LoadScene(scene);
		}
	}
}

public class SquaredScreenFader : ScreenFader
{
	public enum Direction { VERTICAL_DOWN }
	public Direction direction;
}

public class StripeScreenFader : ScreenFader
{
	public enum Direction { HORIZONTAL_OUT }
	public StripeScreenFader.Direction direction;
}
