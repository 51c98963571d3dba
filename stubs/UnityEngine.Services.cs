// Stand-in for Unity's services and assets: Resources, PlayerPrefs, Application, Debug, Time, Input, math, JSON, WWW, Android, media.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
public static class Debug
{
	/// <summary>
	/// Log and LogWarning both write to standard output and the rest to standard error, without
	/// Unity's log levels and stack traces.
	/// </summary>
	public static void Log(object message) => Console.Out.WriteLine(message ?? "Null");
	public static void LogWarning(object message) => Console.Out.WriteLine(message ?? "Null");
	public static void LogError(object message) => Console.Error.WriteLine(message ?? "Null");
	public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
}

public static class Time
{
	public static float time => (float)Engine.time;
	public static float deltaTime { get; internal set; } = (float)Engine.Step;
	public static float timeScale { get; set; } = 1;
}

public enum KeyCode { None, A, D, E, F, G, N, Q, R, S, T, W, Z, F2, F5, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightControl, LeftControl }

public static class Input
{
	static HashSet<KeyCode> next = new HashSet<KeyCode>(), now = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
	internal static void Press(KeyCode[] keys) => next.UnionWith(keys);
	internal static void NextFrame() { before = now; now = next; next = new HashSet<KeyCode>(); }
	internal static void Clear() { next.Clear(); now.Clear(); before.Clear(); }
	public static bool GetKey(KeyCode key) => now.Contains(key);
	public static bool GetKeyDown(KeyCode key) => now.Contains(key) && !before.Contains(key);
	public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !now.Contains(key);
}

public static class Random
{
	static readonly System.Random random = new System.Random();
	public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
}

public static class Mathf
{
	public static float Sqrt(float f) => MathF.Sqrt(f);
	public static float Pow(float f, float p) => MathF.Pow(f, p);
}

public static class Screen
{
	/// <summary>
	/// Fixed at 1920 by 1080 and 96 dpi whatever the display, where Unity reports the real screen.
	/// </summary>
	public static int width => 1920;
	public static int height => 1080;
	public static float dpi => 96;
}

public static class SystemInfo
{
	public static int processorCount => Environment.ProcessorCount;
	/// <summary>
	/// The memory the .NET garbage collector may use, bytes shifted to MB, which can be less than
	/// the RAM Unity reports; graphics memory is always 0.
	/// </summary>
	public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
	public static int graphicsMemorySize => 0;
}

public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Ukrainian, ChineseSimplified, ChineseTraditional, Unknown }

public static class Application
{
	static string dataPath;
	internal static void SetDataPath(string path)
	{
		dataPath = path ?? Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
		if (string.IsNullOrEmpty(dataPath)) dataPath = Path.Combine(Path.GetTempPath(), "game-persistent-data");
		Directory.CreateDirectory(dataPath);
	}
	public static string persistentDataPath { get { if (dataPath == null) SetDataPath(null); return dataPath; } }
	public static bool isEditor => false;
	public static bool isPlaying => true;
	public static SystemLanguage systemLanguage
	{
		get
		{
			// Read from LANG rather than the system setting Unity uses: fr_FR.UTF-8 gives French,
			// zh_TW.UTF-8 ChineseTraditional, an unset LANG English.
			var lang = Environment.GetEnvironmentVariable("LANG") ?? "";
			if (lang == "" || lang == "C" || lang.StartsWith("C.") || lang == "POSIX") return SystemLanguage.English;
			if (lang.StartsWith("zh")) return lang.Contains("TW") || lang.Contains("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
			var codes = new Dictionary<string, SystemLanguage> {
				["en"] = SystemLanguage.English, ["fr"] = SystemLanguage.French, ["de"] = SystemLanguage.German, ["it"] = SystemLanguage.Italian,
				["es"] = SystemLanguage.Spanish, ["pt"] = SystemLanguage.Portuguese, ["ru"] = SystemLanguage.Russian, ["ja"] = SystemLanguage.Japanese,
				["ko"] = SystemLanguage.Korean, ["uk"] = SystemLanguage.Ukrainian };
			return lang.Length >= 2 && codes.TryGetValue(lang.Substring(0, 2), out var l) ? l : SystemLanguage.Unknown;
		}
	}
	public static void Quit()
	{
		Debug.Log("Application: quit");
		EngineHost.Quit();
	}
	/// <summary>
	/// Only logs; no browser opens, unlike Unity.
	/// </summary>
	public static void OpenURL(string url) => Debug.Log("Application: open URL " + url);
}

public static class PlayerPrefs
{
	static Dictionary<string, string> keys;
	/// <summary>
	/// All prefs are strings in PlayerPrefs.json under persistentDataPath, not in Unity's
	/// per-platform store.
	/// </summary>
	static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
	static Dictionary<string, string> Keys => keys ??= System.IO.File.Exists(File)
		? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();
	internal static void Reset() => keys = null;
	public static bool HasKey(string key) => Keys.ContainsKey(key);
	public static string GetString(string key) => Keys.TryGetValue(key, out var v) ? v : "";
	public static void SetString(string key, string value) => Keys[key] = value;
	public static void Save() { if (keys != null) System.IO.File.WriteAllText(File, JsonSerializer.Serialize(keys)); }
}

public static class JsonUtility
{
	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
	/// <summary>
	/// Properties are filled as well as fields, which Unity's JsonUtility does not do.
	/// </summary>
	public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
}

public class TextAsset : Object
{
	public string text { get; internal set; }
	public override string ToString() => text;
}
public class Texture : Object
{
	public int width { get; internal set; }
	public int height { get; internal set; }
}
public class Texture2D : Texture {}
public class Sprite : Object {}
public class AudioClip : Object {}
public class RuntimeAnimatorController : Object {}

public static class Resources
{
	static Dictionary<string, List<string>> index;
	static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
	internal static void Reset() { index = null; loaded.Clear(); }
	static readonly Dictionary<Type, string[]> extensions = new Dictionary<Type, string[]> {
		[typeof(GameObject)] = new[] { ".prefab" }, [typeof(TextAsset)] = new[] { ".json", ".txt" },
		[typeof(Texture2D)] = new[] { ".png" }, [typeof(Sprite)] = new[] { ".png" }, [typeof(AudioClip)] = new[] { ".wav" },
		[typeof(RuntimeAnimatorController)] = new[] { ".controller" } };

	public static Object Load(string path) => Load(path, typeof(Object));
	public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
	public static Object Load(string path, Type systemTypeInstance)
	{
		if (index == null)
		{
			var root = Path.Combine(AppContext.BaseDirectory, "Resources");
			index = new Dictionary<string, List<string>>();
			if (Directory.Exists(root))
				foreach (var f in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
				{
					var key = Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/').ToLowerInvariant();
					if (!index.TryGetValue(key, out var list)) index[key] = list = new List<string>();
					list.Add(f);
				}
		}
		if (!index.TryGetValue(path.ToLowerInvariant(), out var files)) return null;
		foreach (var (type, exts) in extensions)
		{
			if (!systemTypeInstance.IsAssignableFrom(type) || type == typeof(Sprite) && systemTypeInstance != typeof(Sprite)) continue;
			var file = files.FirstOrDefault(f => exts.Contains(Path.GetExtension(f).ToLowerInvariant()));
			if (file == null) continue;
			var key = file + "|" + type.Name;
			if (!loaded.TryGetValue(key, out var asset)) loaded[key] = asset = Read(file, type);
			return asset;
		}
		return null;
	}
	static Object Read(string file, Type type)
	{
		var name = Path.GetFileNameWithoutExtension(file);
		if (type == typeof(GameObject)) return new GameObject(name, true) { prefab = File.ReadAllLines(file) };
		if (type == typeof(TextAsset)) return new TextAsset { name = name, text = File.ReadAllText(file) };
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		if (type == typeof(RuntimeAnimatorController)) return new RuntimeAnimatorController { name = name };
		if (type == typeof(Sprite)) return new Sprite { name = name };
		var png = File.ReadAllBytes(file);
		var tex = new Texture2D { name = name };
		// Only the PNG header is read: width and height are the big-endian values in bytes 16-19
		// and 20-23, and no pixels are decoded, unlike Unity.
		if (png.Length >= 24) { tex.width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]; tex.height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]; }
		return tex;
	}
	/// <summary>
	/// Frees nothing: every asset stays cached in loaded, unlike Unity.
	/// </summary>
	public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
}

public enum CursorMode { ForceSoftware }
public static class Cursor
{
	/// Not Unity API: the texture last set, for the tests.
	public static Texture2D texture { get; internal set; }
	public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => Cursor.texture = texture;
}

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b) : this(r, g, b, 1) {}
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public struct Vector2
{
	public float x, y;
	public static Vector2 zero => new Vector2(0, 0);
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public class WWW
{
	public string text { get; }
	public string error { get; }
	public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	/// A plain GET, made only to this machine (no other host is ever called).
	public WWW(string url)
	{
		try
		{
			var uri = new Uri(url);
			if (!uri.IsLoopback) { error = "Cannot resolve destination host"; return; }
			// Blocks for up to 10 seconds, so text and error are final on return, whereas Unity's
			// WWW loads in the background and is polled.
			using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
			using var response = client.GetAsync(uri).GetAwaiter().GetResult();
			text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
		}
		catch (Exception ex) { error = ex.Message; }
	}
}

/// No Android runtime here: answers as a device where every lookup finds nothing.
public static class AndroidJNI
{
	public static IntPtr FindClass(string name) => IntPtr.Zero;
	public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) => IntPtr.Zero;
	public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) => 0;
}
public class AndroidJavaObject
{
	public T Call<T>(string methodName, params object[] args) => args.Length == 0 && typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default;
}
public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) {}
	public T GetStatic<T>(string fieldName) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default;
}

public class Renderer : Component {}
public class SpriteRenderer : Renderer
{
	public Sprite sprite;
}
public class Canvas : Behaviour {}
public class Event {}

public class Animator : Behaviour
{
	RuntimeAnimatorController controller;
	/// A new controller starts from its default parameters.
	public RuntimeAnimatorController runtimeAnimatorController { get => controller; set { controller = value; bools.Clear(); triggers.Clear(); } }
	/// Not Unity API: the triggers set, in order, for the tests.
	public readonly List<string> triggers = new List<string>();
	readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
	public void SetTrigger(string name) => triggers.Add(name);
	public void SetBool(string name, bool value) => bools[name] = value;
	public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
}

public class AudioSource : Behaviour
{
	public bool playOnAwake = true;
	public bool loop;
	public AudioClip clip;
	public float spatialBlend;
	public float volume = 1;
	/// Not Unity API: every clip played, for the tests.
	public readonly List<AudioClip> played = new List<AudioClip>();
	public void Play()
	{
		if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
		played.Add(clip);
		Debug.Log("AudioSource: play " + (clip == null ? "nothing" : clip.name));
	}
}
}
