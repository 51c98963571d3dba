// SKELETON
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;
using Steamworks;
using SA.Common.Models;
using Object = UnityEngine.Object;

namespace UnityEngine
{
public static class AndroidJNI
{
	public static int GetStaticIntField(nint clazz, nint fieldID) { throw new System.NotImplementedException("AndroidJNI.GetStaticIntField"); }
	public static nint GetStaticFieldID(nint clazz, string p1, string p2) { throw new System.NotImplementedException("AndroidJNI.GetStaticFieldID"); }
	public static nint FindClass(string p0) { throw new System.NotImplementedException("AndroidJNI.FindClass"); }
}

public class AndroidJavaClass : AndroidJavaObject
{
	public virtual T GetStatic<T>(string p0) { throw new System.NotImplementedException("AndroidJavaClass.GetStatic"); }
	public AndroidJavaClass(string p0) {}
}

public class AndroidJavaObject
{
	public virtual T Call<T>(string p0) { throw new System.NotImplementedException("AndroidJavaObject.Call"); }
	public virtual T Call<T>(string p0, string bundleID) { throw new System.NotImplementedException("AndroidJavaObject.Call"); }
}

public class Animator : Behaviour
{
	public RuntimeAnimatorController runtimeAnimatorController;
	public virtual void SetTrigger(string name) { throw new System.NotImplementedException("Animator.SetTrigger"); }
	public virtual void SetBool(string name, bool value) { throw new System.NotImplementedException("Animator.SetBool"); }
}

public static class Application
{
	public static SystemLanguage systemLanguage;
	public static string persistentDataPath;
	public static void Quit() { throw new System.NotImplementedException("Application.Quit"); }
	public static bool isPlaying;
	public static void OpenURL(string url) { throw new System.NotImplementedException("Application.OpenURL"); }
	public static bool isEditor;
}

public class AsyncOperation : YieldInstruction
{

}

public class AudioClip : Object
{

}

public class AudioSource : Behaviour
{
	public bool playOnAwake;
	public bool loop;
	public AudioClip clip;
	public float spatialBlend;
	public float volume;
}

public class Behaviour : Component
{
	public bool enabled;
}

public class Canvas : Behaviour
{

}

public struct Color
{
	public Color(float r, float g, float b) {}
	public Color(float r, float g, float b, float a) {}
}

public class Component : Object
{
	public virtual T GetComponentInParent<T>() { throw new System.NotImplementedException("Component.GetComponentInParent"); }
	public Transform transform;
	public virtual T[] GetComponentsInChildren<T>() { throw new System.NotImplementedException("Component.GetComponentsInChildren"); }
	public virtual T GetComponent<T>() { throw new System.NotImplementedException("Component.GetComponent"); }
	public GameObject gameObject;
	public string tag;
}

public class Coroutine : YieldInstruction
{

}

public static class Cursor
{
	public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { throw new System.NotImplementedException("Cursor.SetCursor"); }
}

public enum CursorMode { ForceSoftware }

public static class Debug
{
	public static void LogWarning(object message) { throw new System.NotImplementedException("Debug.LogWarning"); }
	public static void Log(object message) { throw new System.NotImplementedException("Debug.Log"); }
	public static void LogError(object message) { throw new System.NotImplementedException("Debug.LogError"); }
}

public class Event
{

}

public class ExecuteInEditModeAttribute : Attribute
{

}

public class GameObject : Object
{
	public static GameObject[] FindGameObjectsWithTag(string tag) { throw new System.NotImplementedException("GameObject.FindGameObjectsWithTag"); }
	public bool activeSelf;
	public bool activeInHierarchy;
	public static GameObject Find(string name) { throw new System.NotImplementedException("GameObject.Find"); }
	public GameObject gameObject;
	public string tag;
	public virtual T GetComponent<T>() { throw new System.NotImplementedException("GameObject.GetComponent"); }
	public Transform transform;
	public virtual void SetActive(bool value) { throw new System.NotImplementedException("GameObject.SetActive"); }
	public virtual T AddComponent<T>() { throw new System.NotImplementedException("GameObject.AddComponent"); }
}

public static class Input
{
	public static bool GetKeyUp(KeyCode key) { throw new System.NotImplementedException("Input.GetKeyUp"); }
	public static bool GetKeyDown(KeyCode key) { throw new System.NotImplementedException("Input.GetKeyDown"); }
	public static bool GetKey(KeyCode key) { throw new System.NotImplementedException("Input.GetKey"); }
}

public static class JsonUtility
{
	public static T FromJson<T>(string json) { throw new System.NotImplementedException("JsonUtility.FromJson"); }
}

public enum KeyCode { D, S, Q, W, Keypad6, Keypad5, Keypad4, Keypad3, Keypad2, Keypad1, E, Z, A, LeftShift, RightArrow, LeftArrow, UpArrow, DownArrow, None, R, T, G, F, F5, F2, N, RightControl, LeftControl }

public static class Mathf
{
	public static float Sqrt(float f) { throw new System.NotImplementedException("Mathf.Sqrt"); }
	public static float Pow(float f, float p) { throw new System.NotImplementedException("Mathf.Pow"); }
}

public class MonoBehaviour : Behaviour
{
	public virtual void Invoke(string methodName, float time) { throw new System.NotImplementedException("MonoBehaviour.Invoke"); }
	public virtual Coroutine StartCoroutine(IEnumerator routine) { throw new System.NotImplementedException("MonoBehaviour.StartCoroutine"); }
}

public class Object
{
	public static void DontDestroyOnLoad(Object target) { throw new System.NotImplementedException("Object.DontDestroyOnLoad"); }
	public static Object Instantiate(Object original) { throw new System.NotImplementedException("Object.Instantiate"); }
	public static void Destroy(Object obj) { throw new System.NotImplementedException("Object.Destroy"); }
	public string name;
}

public static class PlayerPrefs
{
	public static void Save() { throw new System.NotImplementedException("PlayerPrefs.Save"); }
	public static string GetString(string key) { throw new System.NotImplementedException("PlayerPrefs.GetString"); }
	public static bool HasKey(string key) { throw new System.NotImplementedException("PlayerPrefs.HasKey"); }
	public static void SetString(string key, string value) { throw new System.NotImplementedException("PlayerPrefs.SetString"); }
}

public static class Random
{
	public static int Range(int min, int max) { throw new System.NotImplementedException("Random.Range"); }
}

public class RectTransform : Transform
{
	public Vector2 sizeDelta;
	public Vector2 offsetMax;
	public Vector2 offsetMin;
	public Vector2 anchoredPosition;
}

public class Renderer : Component
{

}

public class RequireComponentAttribute : Attribute
{
	public RequireComponentAttribute(Type p0) {}
}

public static class Resources
{
	public static AsyncOperation UnloadUnusedAssets() { throw new System.NotImplementedException("Resources.UnloadUnusedAssets"); }
	public static Object Load(string path) { throw new System.NotImplementedException("Resources.Load"); }
	public static T Load<T>(string path) { throw new System.NotImplementedException("Resources.Load"); }
	public static Object Load(string path, Type systemTypeInstance) { throw new System.NotImplementedException("Resources.Load"); }
}

public class RuntimeAnimatorController : Object
{

}

public static class Screen
{
	public static int height;
	public static float dpi;
	public static int width;
}

public class Sprite : Object
{

}

public class SpriteRenderer : Renderer
{
	public Sprite sprite;
}

public static class SystemInfo
{
	public static int processorCount;
	public static int systemMemorySize;
	public static int graphicsMemorySize;
}

public enum SystemLanguage { ChineseSimplified, ChineseTraditional, Korean, Ukrainian, Portuguese, Spanish, Italian, Russian, Japanese, German, French, English, Chinese }

public class TextAsset : Object
{
	public string text;
}

public class Texture : Object
{
	public int height;
	public int width;
}

public class Texture2D : Texture
{

}

public static class Time
{
	public static float time;
	public static float deltaTime;
	public static float timeScale;
}

public class Transform : Component
{
	public Transform parent;
	public virtual Transform GetChild(int index) { throw new System.NotImplementedException("Transform.GetChild"); }
	public virtual Transform Find(string n) { throw new System.NotImplementedException("Transform.Find"); }
	public Vector3 localPosition;
	public virtual void SetParent(Transform parent) { throw new System.NotImplementedException("Transform.SetParent"); }
	public virtual IEnumerator<Transform> GetEnumerator() { throw new System.NotImplementedException("Transform.GetEnumerator"); }
	public Vector3 localScale;
}

public struct Vector2
{
	public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	public float x, y;
	public static Vector2 zero;
	public Vector2(float x, float y) {}
}

public struct Vector3
{
	public float z;
	public float y;
	public float x;
	public Vector3(float x, float y, float z) {}
}

public class WWW
{
	public string text;
	public string error;
	public static string EscapeURL(string s) { throw new System.NotImplementedException("WWW.EscapeURL"); }
	public WWW(string url) {}
}

public class YieldInstruction
{

}
}

namespace UnityEngine
{
/// Not Unity API: the stand-in's own entry points, used by the start (example/) and the tests to play Unity's part.
public static class EngineHost
{
	/// Destroys every object, opens a new empty active scene, clears input, time and the PlayerPrefs cache, and points
	/// Application.persistentDataPath at the given folder (null: the PERSISTENT_DATA_PATH environment variable, else a default folder).
	public static void Reset(string persistentDataPath = null) { throw new System.NotImplementedException("EngineHost.Reset"); }
	/// "Type", "Type:field=count" (placeholder count for a list/array field) or "NAME#TAG" (an empty object with that tag):
	/// a new GameObject in the active scene carrying that component; Awake/OnEnable run.
	public static GameObject Spawn(string spec) { throw new System.NotImplementedException("EngineHost.Spawn"); }
	/// Same as Spawn for a known type.
	public static T Spawn<T>() where T : Component { throw new System.NotImplementedException("EngineHost.Spawn"); }
	public static void RunFrames(int count) { throw new System.NotImplementedException("EngineHost.RunFrames"); }
	public static void RunSeconds(float seconds) { throw new System.NotImplementedException("EngineHost.RunSeconds"); }
	/// Holds these keys during the next frame.
	public static void PressKeys(params KeyCode[] keys) { throw new System.NotImplementedException("EngineHost.PressKeys"); }
	/// Presses an InControl control (A, B, X, Y, Start, LeftBumper, RightBumper, LeftTrigger, RightTrigger, Up, Down, Left, Right) for the next frame.
	public static void PressPad(string control) { throw new System.NotImplementedException("EngineHost.PressPad"); }
	/// "Type.method" with string arguments converted to the parameter types; runs on the first live component of that type.
	public static object Call(string typeAndMethod, params string[] args) { throw new System.NotImplementedException("EngineHost.Call"); }
	/// Every active Text as "object path: text".
	public static List<string> Texts() { throw new System.NotImplementedException("EngineHost.Texts"); }
	/// Runs OnApplicationQuit on every live component.
	public static void Quit() { throw new System.NotImplementedException("EngineHost.Quit"); }
}
}
