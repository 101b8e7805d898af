// Stand-in for the Unity engine's player loop: the rules the game's scripts rely on (Awake, OnEnable,
// Start, Update, Invoke, coroutines, 2D contacts, mouse messages, level loading), and no more.
// The example program builds the scenes and feeds the device's input through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The fixed frame step in seconds of real time.</summary>
		public const float Step = 0.02f;

		public static TextWriter Out = Console.Out;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Tuple<MonoBehaviour, string, decimal>> invokes = new List<Tuple<MonoBehaviour, string, decimal>>();
		static readonly List<Tuple<MonoBehaviour, IEnumerator>> routines = new List<Tuple<MonoBehaviour, IEnumerator>>();
		static readonly List<Tuple<GameObject, decimal>> doomed = new List<Tuple<GameObject, decimal>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static HashSet<Tuple<Component, Component>> touching = new HashSet<Tuple<Component, Component>>();
		static string pendingLevel;
		static bool building;
		static GameObject pressed;
		internal static bool mouseDown, mouseHeld;
		internal static KeyCode? keyDown;

		public static bool HasQuit { get; internal set; }
		public static string LoadedLevel { get; private set; }

		public static void Print(string line) { Out.WriteLine(line); }

		/// <summary>Ends whatever ran before and starts a new run with an empty build list.</summary>
		public static void Reset(TextWriter output)
		{
			Out = TextWriter.Null;
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			objects.Clear(); kept.Clear(); scenes.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
			pendingLevel = null; pressed = null; mouseDown = mouseHeld = false; keyDown = null; HasQuit = false;
			Time.Reset(); Random.Reset(); PlayerPrefs.Clear(); Screen.Reset();
			Input.mousePosition = Vector3.zero; Input.deviceOrientation = DeviceOrientation.Unknown;
			Social.Active = null;
			Out = output;
		}

		/// <summary>Adds a scene to the build list; its builder makes the scene's objects.</summary>
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		internal static void RequestLevel(int index) { pendingLevel = scenes[index].Key; }

		internal static void RequestLevel(string name)
		{
			if (scenes.Any(s => s.Key == name)) pendingLevel = name;
			else Print("error: level '" + name + "' is not in the build");
		}

		/// <summary>Destroys what DontDestroyOnLoad did not keep, builds the scene and wakes its objects.</summary>
		public static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !kept.Contains(go)) DestroyNow(go);
			int first = objects.Count;
			building = true;
			try { scenes.First(s => s.Key == name).Value(); }
			finally { building = false; }
			LoadedLevel = name;
			Print("level loaded: " + name);
			foreach (GameObject go in objects.Skip(first).ToArray()) if (go.transform.parent == null) Awaken(go);
		}

		/// <summary>Takes a built object (and its children) out of the scene, to serve as a prefab.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>Runs one frame of Step seconds; a button pressed in it acts before the scripts' Update.</summary>
		public static void Frame(Action button = null)
		{
			Time.Advance();
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && mb.enabled && Live(mb)) { mb.started = true; Call(mb, "Start"); }
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && go.activeInHierarchy) go.transform.position += body.velocity * Time.deltaTime;
			}
			Contacts();
			if (mouseDown)
			{
				Component hit = Hit(Camera.main.ScreenToWorldPoint(Input.mousePosition), false);
				pressed = hit ? hit.gameObject : null;
				if (pressed) Send(pressed, "OnMouseDown");
			}
			else if (mouseHeld && pressed && pressed.activeInHierarchy) Send(pressed, "OnMouseDrag");
			if (button != null) button();
			foreach (MonoBehaviour mb in Behaviours()) if (mb.started && mb.enabled && Live(mb)) Call(mb, "Update");
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy && go.GetComponent<Animator>() is Animator a && a.enabled) Send(go, "OnAnimatorMove");
			foreach (var call in invokes.Where(i => i.Item3 <= Time.now).OrderBy(i => i.Item3).ToArray())
			{
				invokes.Remove(call);
				if (call.Item1.destroyed) continue;
				if (Method(call.Item1.GetType(), call.Item2) == null) Print("error: Trying to Invoke method: " + call.Item1.GetType().Name + "." + call.Item2 + " couldn't be called.");
				else Call(call.Item1, call.Item2);
			}
			foreach (var routine in routines.ToArray())
				if (!Live(routine.Item1) || !Resume(routine.Item1, routine.Item2)) routines.Remove(routine);
			foreach (var doom in doomed.Where(d => d.Item2 <= Time.now).ToArray()) { doomed.Remove(doom); DestroyNow(doom.Item1); }
			mouseDown = false;
			keyDown = null;
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load(level); }
		}

		// The device's part: the example presses, moves and releases the pointer, presses keys and tilts.
		public static void Press(Vector3 screenPoint) { Input.mousePosition = screenPoint; mouseDown = mouseHeld = true; }
		public static void MovePointer(Vector3 screenPoint) { Input.mousePosition = screenPoint; }
		public static void Release() { mouseHeld = false; pressed = null; }
		public static void PressKey(KeyCode key) { keyDown = key; }
		public static void Tilt(DeviceOrientation orientation) { Input.deviceOrientation = orientation; }

		/// <summary>The newest object of that name: active ones first, unless activeOnly is false and none is active.</summary>
		public static GameObject Find(string name, bool activeOnly)
		{
			GameObject any = null;
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				if (objects[i].name != name) continue;
				if (objects[i].activeInHierarchy) return objects[i];
				if (any == null) any = objects[i];
			}
			return activeOnly ? null : any;
		}

		/// <summary>The scene's script of that class, as a button wired to it reaches it: active ones first.</summary>
		public static MonoBehaviour FindScript(string className)
		{
			var all = objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(mb => mb.GetType().Name == className).ToList();
			return all.LastOrDefault(mb => mb.gameObject.activeInHierarchy) ?? all.LastOrDefault();
		}

		public static IEnumerable<string> ActiveNames() { return objects.Where(go => go.activeInHierarchy).Select(go => go.name); }

		/// <summary>The object's state: active, position, and what its components show.</summary>
		public static string Describe(GameObject go)
		{
			Vector3 p = go.transform.position;
			var lines = new List<string> { go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + p + (go.tag != "Untagged" ? ", tag " + go.tag : "") };
			foreach (Component c in go.components)
			{
				string text = c.Describe();
				if (c is MonoBehaviour)
					text = c.GetType().Name + (((MonoBehaviour)c).enabled ? "" : " (disabled)") + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string)).Select(f => " " + f.Name + "=" + f.GetValue(c)));
				if (text != null) lines.Add("  " + text);
			}
			return string.Join(Environment.NewLine, lines);
		}

		/// <summary>Calls the script's method by name, private ones too; an exception it throws is printed and play goes on.</summary>
		public static void Call(MonoBehaviour mb, string method, params object[] args)
		{
			MethodInfo m = Method(mb.GetType(), method);
			if (m == null) return;
			try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Report(e.InnerException, mb.GetType().Name + "." + method); }
		}

		static void Report(Exception e, string where) { Print("exception: " + e.GetType().Name + ": " + e.Message + " (" + where + ")"); }

		static MethodInfo Method(Type type, string name)
		{
			var key = Tuple.Create(type, name);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[key] = m;
			}
			return m;
		}

		static void Send(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray()) if (!mb.destroyed) Call(mb, message, args);
		}

		static IEnumerable<MonoBehaviour> Behaviours() { return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray()); }

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.owner.activeInHierarchy; }

		internal static void Awaken(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray()) Wake(mb);
			foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (mb.enabled) Call(mb, "OnEnable");
		}

		static void Sleep(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray()) if (mb.enabled && mb.awoken) Call(mb, "OnDisable");
			foreach (Transform child in go.transform.children.ToArray()) Sleep(child.gameObject);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (building) return;
			if (nowActive) Awaken(go);
			else
			{
				go.active = true; // OnDisable runs while the object still counts as active
				Sleep(go);
				go.active = false;
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (building || !(b is MonoBehaviour mb) || !mb.owner.activeInHierarchy) return;
			if (mb.enabled) Wake(mb);
			else if (mb.awoken) Call(mb, "OnDisable");
		}

		internal static void Added(Component c)
		{
			if (!building && c is MonoBehaviour mb && mb.owner.activeInHierarchy) Wake(mb);
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components) if (!(c is Transform)) copy.Attach(c.Copy());
			foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Keep(GameObject go)
		{
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			kept.Add(go);
		}

		internal static void DestroyLater(GameObject go, float t) { doomed.Add(Tuple.Create(go, Time.now + (decimal)t)); }

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			Sleep(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
			objects.RemoveAll(o => o.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			kept.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		internal static void Schedule(MonoBehaviour mb, string method, float delay) { invokes.Add(Tuple.Create(mb, method, Time.now + (decimal)delay)); }

		internal static void StartCoroutine(MonoBehaviour mb, IEnumerator routine) { if (Resume(mb, routine)) routines.Add(Tuple.Create(mb, routine)); }

		static bool Resume(MonoBehaviour mb, IEnumerator routine)
		{
			try { return routine.MoveNext(); }
			catch (Exception e) { Report(e, mb.GetType().Name + " coroutine"); return false; }
		}

		/// <summary>
		/// When two active objects' 2D colliders come to overlap, OnTriggerEnter2D goes to the scripts of
		/// both if either is a trigger, else OnCollisionEnter2D.
		/// </summary>
		static void Contacts()
		{
			var live = objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider2D>()).ToList();
			var now = new HashSet<Tuple<Component, Component>>();
			var fresh = new List<Tuple<Component, Component>>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					if (live[i].owner == live[j].owner || !live[i].Overlaps(live[j])) continue;
					var pair = Tuple.Create<Component, Component>(live[i], live[j]);
					now.Add(pair);
					if (!touching.Contains(pair)) fresh.Add(pair);
				}
			touching = now;
			foreach (var pair in fresh)
			{
				var a = (Collider2D)pair.Item1;
				var b = (Collider2D)pair.Item2;
				if (!a.owner.activeInHierarchy || !b.owner.activeInHierarchy) continue;
				// Both messages go to any overlapping pair here with no check for a Rigidbody2D,
				// while Unity sends them only when at least one collider of the pair has a
				// Rigidbody2D.
				if (a.isTrigger || b.isTrigger) { Send(a.owner, "OnTriggerEnter2D", b); Send(b.owner, "OnTriggerEnter2D", a); }
				else { Send(a.owner, "OnCollisionEnter2D", new Collision2D(b.owner)); Send(b.owner, "OnCollisionEnter2D", new Collision2D(a.owner)); }
			}
		}

		/// <summary>The nearest active collider (3D only, or 2D too) under a world point; the newest wins a tie.</summary>
		internal static Component Hit(Vector3 point, bool only3D)
		{
			Component best = null;
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Vector2 size;
					if (c is Collider c3) size = c3.size;
					else if (c is Collider2D c2 && !only3D) size = c2.size;
					else continue;
					Vector3 p = go.transform.position;
					if (Math.Abs(p.x - point.x) * 2 > size.x || Math.Abs(p.y - point.y) * 2 > size.y) continue;
					if (best == null || p.z <= best.transform.position.z) best = c;
				}
			}
			return best;
		}

		internal static Camera MainCamera()
		{
			return objects.Where(go => go.activeInHierarchy && go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);
		}
	}
}
