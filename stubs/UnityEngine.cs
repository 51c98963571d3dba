// Stand-in for the Unity engine core: objects, components, the transform tree, the life cycle run by a frame loop, and EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
public class Object
{
	internal bool destroyed;
	string _name;
	public virtual string name { get => _name; set => _name = value; }

	static bool IsNull(Object o) => o is null || o.destroyed;
	public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => !IsNull(o);
	public override bool Equals(object o) => (o == null || o is Object) && this == (Object)o;
	public override int GetHashCode() => base.GetHashCode();
	/// <summary>
	/// Gives only the object's name, where Unity's Object.ToString appends the type in parentheses.
	/// </summary>
	public override string ToString() => name;
	internal Object Copy() => (Object)MemberwiseClone();

	public static Object Instantiate(Object original)
	{
		switch (original)
		{
			case null: throw new ArgumentException("The Object you want to instantiate is null.");
			case GameObject g: return g.Clone(null);
			case Component c: return c.gameObject.Clone(null).components[c.gameObject.components.IndexOf(c)];
			default:
				var copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
		}
	}
	public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
	public static void Destroy(Object obj) { if (!IsNull(obj) && !(obj is GameObject g && g.asset)) Engine.pending.Add(obj); }
	public static void DontDestroyOnLoad(Object target)
	{
		var g = target as GameObject ?? (target as Component)?.gameObject;
		if (g != null) g.transform.root.gameObject.keep = true;
	}
	public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
	public static T[] FindObjectsOfType<T>() where T : Object =>
		Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
	internal readonly List<Component> components = new List<Component>();
	internal bool auto, keep, asset, active = true;
	internal int depth;
	internal string[] prefab;
	string _tag = "Untagged";

	public GameObject() : this("New Game Object") {}
	public GameObject(string name) : this(name, false) {}
	internal GameObject(string name, bool asset)
	{
		this.name = name;
		this.asset = asset;
		// Every object here starts with a RectTransform, while Unity gives a plain GameObject a
		// Transform.
		components.Add(new RectTransform { go = this });
		if (!asset) Engine.objects.Add(this);
	}

	public Transform transform => (Transform)components[0];
	public GameObject gameObject => this;
	/// <summary>
	/// Any string is accepted as a tag here; Unity throws when the tag is not defined in the
	/// project.
	/// </summary>
	public string tag { get => _tag; set => _tag = value; }
	public bool activeSelf => active;
	public bool activeInHierarchy => active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public void SetActive(bool value)
	{
		if (active == value) return;
		bool was = activeInHierarchy;
		active = value;
		if (was != activeInHierarchy) Engine.Activation(this, !was);
	}

	public T AddComponent<T>() where T : Component => (T)Add(typeof(T), null);
	internal Component Add(Type t, Dictionary<string, int> counts)
	{
		if (typeof(Transform).IsAssignableFrom(t)) return transform;
		foreach (RequireComponentAttribute r in t.GetCustomAttributes(typeof(RequireComponentAttribute), true))
			if (Get(r.m_Type0) == null) Add(r.m_Type0, null);
		Engine.constructing = this;
		Component c;
		try { c = (Component)Activator.CreateInstance(t, true); }
		finally { Engine.constructing = null; }
		c.go = this;
		components.Add(c);
		if (auto) Engine.Fill(c, counts);
		if (activeInHierarchy) Engine.Wake(c);
		return c;
	}

	internal Component Get(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
	internal Component GetOrAdd(Type t)
	{
		var c = Get(t);
		if (c == null && auto && !destroyed && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters) c = Add(t, null);
		return c;
	}
	/// <summary>
	/// On an auto object a missing concrete component type is added and returned, unlike Unity,
	/// where GetComponent gives null when the component is absent.
	/// </summary>
	public T GetComponent<T>() => (T)(object)GetOrAdd(typeof(T));
	public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
	IEnumerable<GameObject> Tree(bool includeInactive)
	{
		if (!includeInactive && !activeInHierarchy) yield break;
		yield return this;
		foreach (var t in transform.children.ToList())
			foreach (var g in t.gameObject.Tree(includeInactive)) yield return g;
	}
	internal T[] All<T>(bool includeInactive) => Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
	public T[] GetComponentsInChildren<T>(bool includeInactive = false)
	{
		var found = All<T>(includeInactive);
		// When nothing matches, this falls back to GetOrAdd, so an auto object can get a new
		// component instead of the empty array Unity returns.
		if (found.Length == 0 && GetOrAdd(typeof(T)) is T added) return new[] { added };
		return found;
	}
	public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
	public T GetComponentInParent<T>()
	{
		for (var t = transform; t != null; t = t.parent)
			if (t.gameObject.Get(typeof(T)) is T found) return found;
		return (T)(object)GetOrAdd(typeof(T));
	}

	internal GameObject Clone(Transform parent)
	{
		var g = new GameObject(parent == null ? name + "(Clone)" : name) { auto = auto || prefab != null, depth = depth, _tag = _tag, active = active };
		if (prefab != null)
		{
			var counts = new Dictionary<string, int>();
			var types = new List<Type>();
			foreach (var line in prefab.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
			{
				var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (parts[0] == "tag" && parts.Length > 1) g._tag = parts[1];
				else if (parts.Length > 1 && int.TryParse(parts[1], out int n)) counts[parts[0]] = n;
				else if (Engine.FindType(parts[0]) is Type t) types.Add(t);
				else Debug.LogError("prefab " + name + ": unknown component " + parts[0]);
			}
			foreach (var t in types) g.Add(t, counts);
			return g;
		}
		var rt = (RectTransform)transform.Copy();
		rt.go = g; rt.children = new List<Transform>(); rt._parent = null;
		g.components[0] = rt;
		if (parent != null) rt.SetParent(parent, false);
		foreach (var c in components.Skip(1).Where(c => !c.destroyed))
		{
			// Components are copied field by field, so their references still point into the
			// original hierarchy; Unity's Instantiate remaps references to objects inside the
			// cloned tree.
			var copy = (Component)c.Copy();
			copy.go = g; copy.awoken = false;
			if (copy is MonoBehaviour m) m.started = false;
			g.components.Add(copy);
		}
		foreach (var child in transform.children.ToList()) child.gameObject.Clone(g.transform);
		if (parent == null && g.activeInHierarchy) Engine.Activation(g, true);
		return g;
	}

	public static GameObject Find(string name)
	{
		var path = name.TrimStart('/').Split('/');
		var root = Engine.objects.FirstOrDefault(g => g.transform.parent == null && g.name == path[0] && !g.destroyed);
		if (root == null && path.Length == 1) root = Engine.objects.FirstOrDefault(g => g.name == name && !g.destroyed);
		// A missing root is created as an empty auto object instead of Unity's null result, and
		// any further path is then filled in by Transform.Find.
		if (root == null) root = new GameObject(path[0]) { auto = true };
		var t = path.Length > 1 ? root.transform.Find(string.Join("/", path.Skip(1))) : root.transform;
		return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
	}
	public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
}

public class Component : Object
{
	internal GameObject go;
	internal bool awoken;
	protected Component() { go = Engine.constructing; }
	public override string name { get => go?.name; set => go.name = value; }
	public GameObject gameObject => go;
	public Transform transform => go?.transform;
	public string tag { get => go.tag; set => go.tag = value; }
	public T GetComponent<T>() => go.GetComponent<T>();
	public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
}

public class Behaviour : Component
{
	bool _enabled = true;
	public bool enabled
	{
		get => _enabled;
		set
		{
			if (_enabled == value) return;
			_enabled = value;
			if (awoken && go.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
		}
	}
	public bool isActiveAndEnabled => _enabled && go != null && go.activeInHierarchy;
}

public class MonoBehaviour : Behaviour
{
	internal bool started;
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		if (!gameObject.activeInHierarchy)
		{
			Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
			return null;
		}
		var c = new Coroutine { owner = this };
		c.stack.Push(routine);
		Engine.routines.Add(c);
		Engine.Advance(c);
		return c;
	}
	public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
	public void InvokeRepeating(string methodName, float time, float repeatRate) =>
		Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Engine.time + time, repeat = repeatRate });
	public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);
	public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
}

public class Transform : Component, IEnumerable<Transform>
{
	internal Transform _parent;
	internal List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);

	public Transform parent { get => _parent; set => SetParent(value); }
	public Transform root => _parent == null ? this : _parent.root;
	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];
	public void SetParent(Transform parent) => SetParent(parent, true);
	/// <summary>
	/// worldPositionStays is ignored: localPosition and localScale stay as they are, where Unity
	/// adjusts them to keep the world pose when the argument is true.
	/// </summary>
	public void SetParent(Transform parent, bool worldPositionStays)
	{
		if (parent == this || (_parent == parent && !(parent is null))) return;
		bool was = go.activeInHierarchy;
		_parent?.children.Remove(this);
		_parent = parent is null || parent.destroyed ? null : parent;
		_parent?.children.Add(this);
		if (was != go.activeInHierarchy) Engine.Activation(go, !was);
	}
	public Transform Find(string n)
	{
		Transform t = this;
		foreach (var part in n.Split('/'))
		{
			var next = t.children.FirstOrDefault(c => c.name == part && !c.destroyed);
			// Missing children of an auto object are created along the path, where Unity's Find
			// returns null.
			if (next == null && t.go.auto)
			{
				next = new GameObject(part) { auto = true, depth = t.go.depth + 1 }.transform;
				next.SetParent(t, false);
			}
			if (next == null) return null;
			t = next;
		}
		return t;
	}
	internal string Path() => _parent == null ? name : _parent.Path() + "/" + name;
	public IEnumerator<Transform> GetEnumerator() => children.ToList().GetEnumerator();
	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

public class RectTransform : Transform
{
	public Vector2 sizeDelta;
	public Vector2 offsetMax;
	public Vector2 offsetMin;
	public Vector2 anchoredPosition;
}

public class YieldInstruction {}
public class AsyncOperation : YieldInstruction {}
public class Coroutine : YieldInstruction
{
	internal MonoBehaviour owner;
	internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
	internal object wait;
	internal double until;
	internal int frame;
	internal bool done;
}
public sealed class WaitForSeconds : YieldInstruction
{
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
public sealed class WaitForEndOfFrame : YieldInstruction {}

[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute {}
[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditModeAttribute : Attribute {}
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponentAttribute : Attribute
{
	public Type m_Type0;
	public RequireComponentAttribute(Type requiredComponent) { m_Type0 = requiredComponent; }
}

/// The stand-in's world: live objects, scene, clock, coroutines, invokes, and the life cycle.
static class Engine
{
	internal const int MaxDepth = 3;
	internal const double Step = 1.0 / 30;
	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<Object> pending = new List<Object>();
	internal static List<Coroutine> routines = new List<Coroutine>();
	internal static List<Invocation> invokes = new List<Invocation>();
	internal static GameObject constructing;
	internal static string scene = "Main";
	internal static double time, unscaledTime;
	internal static int frame;
	internal static bool inEndOfFrame;

	internal class Invocation { internal MonoBehaviour owner; internal string method; internal double at; internal float repeat; }

	static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
	internal static MethodInfo Message(Type t, string name)
	{
		if (messages.TryGetValue((t, name), out var m)) return m;
		for (var x = t; x != null && m == null; x = x.BaseType)
			m = x.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
		return messages[(t, name)] = m;
	}
	internal static bool Send(Component c, string name)
	{
		if (!(c is MonoBehaviour mb)) return false;
		var m = Message(c.GetType(), name);
		if (m == null) return false;
		try
		{
			if (m.Invoke(c, null) is IEnumerator e && !c.destroyed && c.go.activeInHierarchy) mb.StartCoroutine(e);
		}
		catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
		return true;
	}

	internal static void Wake(Component c)
	{
		if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
		if (c is Behaviour b && b.enabled && !c.destroyed && c.go.activeInHierarchy) Send(c, "OnEnable");
	}

	/// Runs Awake/OnEnable (or OnDisable) on the subtree that has just become active (inactive).
	internal static void Activation(GameObject g, bool now)
	{
		foreach (var c in g.components.ToList())
		{
			if (c.destroyed) continue;
			if (now) Wake(c);
			else if (c is Behaviour b && b.enabled && c.awoken) Send(c, "OnDisable");
		}
		foreach (var t in g.transform.children.ToList())
			if (t.go.active) Activation(t.go, now);
	}

	/// <summary>
	/// Null public or SerializeField reference fields get new placeholder child objects while the
	/// owner is less than MaxDepth levels deep; Unity leaves unassigned references null.
	/// </summary>
	internal static void Fill(Component c, Dictionary<string, int> counts)
	{
		for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.GetValue(c) != null) continue;
				var ft = f.FieldType;
				var elem = ft.IsArray ? (ft.GetArrayRank() == 1 ? ft.GetElementType() : null) : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
				if (elem != null)
				{
					int n = Placeholder(elem, c.go) && counts != null && counts.TryGetValue(f.Name, out int k) ? k : 0;
					var list = ft.IsArray ? (IList)Array.CreateInstance(elem, n) : (IList)Activator.CreateInstance(ft);
					for (int i = 0; i < n; i++)
					{
						var p = Make(c.go, f.Name + i, elem);
						if (ft.IsArray) list[i] = p; else list.Add(p);
					}
					f.SetValue(c, list);
				}
				else if (Placeholder(ft, c.go)) f.SetValue(c, Make(c.go, f.Name, ft, counts));
			}
	}
	static bool Placeholder(Type t, GameObject owner) => owner.depth < MaxDepth &&
		(t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters);
	// "field.list COUNT" gives the count of a list inside a placeholder component.
	static object Make(GameObject owner, string name, Type t, Dictionary<string, int> counts = null)
	{
		var g = new GameObject(name) { auto = true, depth = owner.depth + 1 };
		g.transform.SetParent(owner.transform, false);
		var inner = counts?.Where(e => e.Key.StartsWith(name + ".")).ToDictionary(e => e.Key.Substring(name.Length + 1), e => e.Value);
		return t == typeof(GameObject) ? g : (object)(g.Get(t) ?? g.Add(t, inner));
	}

	internal static void Advance(Coroutine c)
	{
		c.frame = frame;
		c.wait = null;
		while (c.stack.Count > 0)
		{
			var e = c.stack.Peek();
			try
			{
				if (!e.MoveNext()) { c.stack.Pop(); continue; }
			}
			catch (Exception ex) { Debug.LogException(ex); break; }
			switch (e.Current)
			{
				case IEnumerator inner: c.stack.Push(inner); continue;
				case WaitForSeconds w: c.until = time + w.seconds; c.wait = w; return;
				default: c.wait = e.Current; return;
			}
		}
		c.done = true;
	}
	static void Resume(bool endOfFrame)
	{
		foreach (var c in routines.ToList())
		{
			if (c.done) continue;
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
			bool ready = c.wait is WaitForEndOfFrame ? endOfFrame
				: !endOfFrame && c.frame < frame && (c.wait is WaitForSeconds ? time >= c.until - 1e-6 : !(c.wait is Coroutine o) || o.done);
			if (ready) Advance(c);
		}
		routines.RemoveAll(c => c.done);
	}

	static IEnumerable<MonoBehaviour> Live() => objects.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();

	internal static void Frame()
	{
		frame++;
		// deltaTime is a fixed 1/30 second times timeScale, while Unity measures it from real
		// frame time.
		Time.deltaTime = (float)(Step * Time.timeScale);
		time += Time.deltaTime;
		unscaledTime += Step;
		Input.NextFrame();
		InControl.InputManager.Tick();
		var live = Live().ToList();
		foreach (var b in live)
			if (!b.started && b.awoken && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Send(b, "Start"); }
		foreach (var b in live)
			if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "Update");
		foreach (var i in invokes.OrderBy(i => i.at).ToList())
		{
			if (i.at > time + 1e-6 || !invokes.Contains(i)) continue;
			if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
			if (i.owner.destroyed) { invokes.Remove(i); continue; }
			if (Message(i.owner.GetType(), i.method) is MethodInfo m)
				try { m.Invoke(i.owner, null); } catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
			else Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
		}
		Resume(false);
		foreach (var b in live)
			if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "LateUpdate");
		Resume(true);
		while (pending.Count > 0)
		{
			var now = pending.ToList();
			pending.Clear();
			now.ForEach(DestroyNow);
		}
	}

	internal static void DestroyNow(Object o)
	{
		if (o.destroyed) return;
		// Destroying a Transform has no effect here, where Unity logs an error that this is not
		// permitted.
		if (o is GameObject g)
		{
			if (g.activeInHierarchy)
				foreach (var b in g.All<Behaviour>(false).Where(b => b.enabled && b.awoken)) Send(b, "OnDisable");
			Kill(g);
			g.transform._parent?.children.Remove(g.transform);
			g.transform._parent = null;
		}
		else if (o is Component c && !(o is Transform))
		{
			if (c is Behaviour b && b.isActiveAndEnabled && c.awoken) Send(c, "OnDisable");
			if (c.awoken) Send(c, "OnDestroy");
			c.destroyed = true;
			c.go.components.Remove(c);
		}
		else if (!(o is Component)) o.destroyed = true;
	}
	static void Kill(GameObject g)
	{
		foreach (var c in g.components.ToList()) { if (c.awoken) Send(c, "OnDestroy"); c.destroyed = true; }
		foreach (var t in g.transform.children.ToList()) Kill(t.go);
		g.destroyed = true;
		objects.Remove(g);
	}

	internal static void LoadScene(string name)
	{
		foreach (var g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
		scene = name;
		SceneManager.Loaded(name);
	}

	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
	internal static Type FindType(string name)
	{
		if (types.TryGetValue(name, out var t) && t != null) return t;
		for (int pass = 0; pass < 2 && t == null; pass++)
		{
			if (pass == 1)
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies().ToList())
					foreach (var r in a.GetReferencedAssemblies())
						try { Assembly.Load(r); } catch (Exception) { }
			t = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(x => x != null).ToArray(); } })
				.Where(x => x.FullName == name || x.Name == name)
				.OrderBy(x => typeof(Component).IsAssignableFrom(x) ? 0 : 1).FirstOrDefault();
		}
		return types[name] = t;
	}

	internal static object Convert(string s, Type t)
	{
		if (t == typeof(string)) return s;
		if (t.IsEnum) return Enum.Parse(t, s, true);
		return System.Convert.ChangeType(s, Nullable.GetUnderlyingType(t) ?? t, CultureInfo.InvariantCulture);
	}
}
}

namespace UnityEngine
{
/// Not Unity API: the stand-in's own entry points, used by the start (example/) and the tests to play Unity's part.
public static class EngineHost
{
	/// Destroys every object, opens a new empty active scene, clears input, time and the PlayerPrefs cache, and points
	/// Application.persistentDataPath at the given folder (null: the PERSISTENT_DATA_PATH environment variable, else a default folder).
	public static void Reset(string persistentDataPath = null)
	{
		foreach (var g in Engine.objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
		Engine.objects.Clear();
		Engine.pending.Clear();
		Engine.constructing = null;
		Engine.routines.Clear();
		Engine.invokes.Clear();
		Engine.scene = "Main";
		Engine.time = Engine.unscaledTime = 0;
		Engine.frame = 0;
		Time.timeScale = 1;
		Time.deltaTime = (float)Engine.Step;
		Input.Clear();
		InControl.InputManager.Reset();
		SceneManager.Reset();
		Application.SetDataPath(persistentDataPath);
		PlayerPrefs.Reset();
		Resources.Reset();
		Cursor.texture = null;
	}

	/// "Type", "Type:field=count" (placeholder count for a list/array field) or "NAME#TAG" (an empty object with that tag):
	/// a new GameObject in the active scene carrying that component; Awake/OnEnable run.
	public static GameObject Spawn(string spec)
	{
		int hash = spec.IndexOf('#');
		if (hash >= 0) return new GameObject(spec.Substring(0, hash)) { auto = true, tag = spec.Substring(hash + 1) };
		var parts = spec.Split(':', ',');
		var t = Engine.FindType(parts[0]);
		if (t == null || !typeof(Component).IsAssignableFrom(t)) throw new ArgumentException("no component type " + parts[0]);
		var counts = parts.Skip(1).Select(p => p.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		var g = new GameObject(t.Name) { auto = true };
		g.Add(t, counts);
		return g;
	}
	/// Same as Spawn for a known type.
	public static T Spawn<T>() where T : Component
	{
		var g = new GameObject(typeof(T).Name) { auto = true };
		return (T)g.Add(typeof(T), null);
	}

	public static void RunFrames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }
	public static void RunSeconds(float seconds)
	{
		double end = Engine.time + seconds - 1e-6;
		int cap = (int)Math.Ceiling(seconds / Engine.Step);
		for (int n = 0; Engine.time < end && (Time.timeScale > 0 || n < cap); n++) Engine.Frame();
	}
	/// Holds these keys during the next frame.
	public static void PressKeys(params KeyCode[] keys) => Input.Press(keys);
	/// Presses an InControl control (A, B, X, Y, Start, LeftBumper, RightBumper, LeftTrigger, RightTrigger, Up, Down, Left, Right) for the next frame.
	public static void PressPad(string control) => InControl.InputManager.Press(control);

	/// "Type.method" (or "Type[N].method") with string arguments converted to the parameter types; runs on the first (the Nth from 0) live component of that type.
	public static object Call(string typeAndMethod, params string[] args)
	{
		int dot = typeAndMethod.LastIndexOf('.'), bracket = typeAndMethod.IndexOf('['), index = 0;
		string typeName = typeAndMethod.Substring(0, dot), method = typeAndMethod.Substring(dot + 1);
		if (bracket >= 0 && bracket < dot) { index = int.Parse(typeName.Substring(bracket + 1).TrimEnd(']')); typeName = typeName.Substring(0, bracket); }
		var t = Engine.FindType(typeName) ?? throw new ArgumentException("no type " + typeName);
		object target = Engine.objects.SelectMany(g => g.components).Where(c => t.IsInstanceOfType(c) && !c.destroyed).ElementAtOrDefault(index);
		var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | (target == null ? 0 : BindingFlags.Instance);
		for (var x = target?.GetType() ?? t; x != null; x = x.BaseType)
			foreach (var m in x.GetMethods(flags | BindingFlags.DeclaredOnly).Where(mi => mi.Name == method))
			{
				var ps = m.GetParameters();
				if (ps.Length < args.Length || ps.Skip(args.Length).Any(p => !p.IsOptional)) continue;
				object[] values;
				try { values = ps.Select((p, i) => i < args.Length ? Engine.Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray(); }
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException) { continue; }
				try { return m.Invoke(m.IsStatic ? null : target, values); }
				catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
			}
		throw new MissingMethodException(typeName + "." + method + " taking " + string.Join(", ", args) + (target == null ? " (no live " + typeName + ")" : ""));
	}

	/// Every active Text as "object path: text".
	public static List<string> Texts() =>
		Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Text>())
			.Where(t => t.enabled).Select(t => t.transform.Path() + ": " + t.text).ToList();

	static bool quitting;
	/// Runs OnApplicationQuit on every live component.
	public static void Quit()
	{
		if (quitting) return;
		quitting = true;
		try
		{
			foreach (var c in Engine.objects.ToList().SelectMany(g => g.components.ToList()))
				if (!c.destroyed && c.awoken && c.go.activeInHierarchy) Engine.Send(c, "OnApplicationQuit");
			PlayerPrefs.Save();
		}
		finally { quitting = false; }
	}
}
}
