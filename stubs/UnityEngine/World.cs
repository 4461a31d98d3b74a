// Stand-in for the Unity engine (UnityEngine): the engine's own loop and the host's handle on it.
// The host (example/ or a test) builds a level's objects, registers prefabs and levels, gives input
// and contacts, and steps frames; the engine calls the scripts' messages in the engine's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class World
	{
		private static List<GameObject> objects = new List<GameObject>();
		private static List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		private static List<Coroutine> coroutines = new List<Coroutine>();
		private static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		private static List<Object> toDestroy = new List<Object>();
		private static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		private static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static int building;
		private static int counter;
		private static float fixedTime;
		private static string levelToLoad;

		public static readonly List<string> Log = new List<string>();
		// The level names in build order, for Application.loadedLevel and LoadLevel(int).
		public static readonly List<string> BuildLevels = new List<string>();
		public static string LoadedLevel = "";
		public static bool QuitRequested;
		public static float FrameStep = 1f / 60f;

		/// <summary>Forgets every object and all engine state, as a fresh start of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects)
				g.destroyed = true;
			objects.Clear();
			pendingAwake.Clear();
			coroutines.Clear();
			timers.Clear();
			toDestroy.Clear();
			levels.Clear();
			resources.Clear();
			BuildLevels.Clear();
			Log.Clear();
			building = 0;
			fixedTime = 0;
			levelToLoad = null;
			levelOperation = null;
			LoadedLevel = "";
			QuitRequested = false;
			FrameStep = 1f / 60f;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Screen.Reset();
			QualitySettings.Reset();
			Random.InitState(0);
			Network.Reset();
		}

		/// <summary>Builds objects as a level holds them: every Awake runs after the build, before any Start.</summary>
		public static void Build(Action build)
		{
			building++;
			try {
				build();
			} finally {
				building--;
			}
			if (building == 0)
				FlushAwake();
		}

		/// <summary>Takes an object out of the scene: it gets no messages and is not found until it is instantiated.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			pendingAwake.RemoveAll(b => b.gameObject == go);
			foreach (Transform child in go.transform.children.ToArray())
				MakePrefab(child.gameObject);
			return go;
		}

		/// <summary>What a level holds: called when the level loads.</summary>
		public static void RegisterLevel(string name, Action build) { levels[name] = build; }

		/// <summary>What Resources.Load gives for the name: a prefab the host made.</summary>
		public static void RegisterResource(string name, Object resource) { resources[name] = resource; }

		internal static Object Resource(string name)
		{
			Object o;
			return resources.TryGetValue(name, out o) ? o : null;
		}

		internal static IEnumerable<GameObject> Objects() { return objects.ToArray(); }

		internal static void Register(GameObject go)
		{
			go.order = ++counter;
			objects.Add(go);
		}

		internal static bool InScene(GameObject go) { return !go.prefab && !go.destroyed && objects.Contains(go); }

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || !InScene(c.gameObject))
				return;
			pendingAwake.Add(b);
			if (building == 0)
				FlushAwake();
		}

		private static void FlushAwake()
		{
			while (pendingAwake.Count > 0) {
				MonoBehaviour[] batch = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (MonoBehaviour b in batch)
					Awaken(b);
			}
		}

		private static void Awaken(MonoBehaviour b)
		{
			if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy)
				return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && !b.destroyed)
				Call(b, "OnEnable", null);
		}

		internal static void Activated(GameObject go)
		{
			if (!InScene(go) || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in Behaviours(go.transform))
				if (!b.awoken)
					Awaken(b);
				else if (b.enabled)
					Call(b, "OnEnable", null);
		}

		internal static void Deactivated(GameObject go)
		{
			if (!InScene(go))
				return;
			foreach (MonoBehaviour b in Behaviours(go.transform)) {
				if (b.awoken && b.enabled)
					Call(b, "OnDisable", null);
				StopCoroutines(b);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour m = b as MonoBehaviour;
			if (m == null || !InScene(b.gameObject) || !b.gameObject.activeInHierarchy)
				return;
			if (!m.awoken)
				Awaken(m);
			else
				Call(m, b.enabled ? "OnEnable" : "OnDisable", null);
		}

		private static List<MonoBehaviour> Behaviours(Transform t)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in t.gameObject.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					list.Add((MonoBehaviour)c);
			foreach (Transform child in t.children.ToArray())
				list.AddRange(Behaviours(child));
			return list;
		}

		// ---- messages ----

		private static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m))
				return m;
			// The most derived declaration wins; the stand-in's own empty MonoBehaviour methods do not count.
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length > m.GetParameters().Length))
						m = mi;
				if (m != null)
					break;
			}
			methods[key] = m;
			return m;
		}

		internal static bool Has(MonoBehaviour b, string name) { return Find(b.GetType(), name) != null; }

		/// <summary>Calls a script's message by name; an exception is logged and the frame goes on.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null)
				return false;
			object result = Run(b, m, arg);
			// A message written as a coroutine runs as one.
			if (result is IEnumerator && m.ReturnType != typeof(void))
				StartCoroutine(b, (IEnumerator)result);
			return true;
		}

		internal static object Invoke(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			return m == null ? null : Run(b, m, arg);
		}

		private static object Run(MonoBehaviour b, MethodInfo m, object arg)
		{
			try {
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				Exception inner = e.InnerException ?? e;
				Debug.LogError(b.GetType().Name + "." + m.Name + ": " + inner.GetType().Name + ": " + inner.Message);
				return null;
			}
		}

		/// <summary>Sends a message to every script on the object, active or not, as the engine's physics does.</summary>
		internal static void Send(GameObject go, string name, object arg)
		{
			if (go == null || !InScene(go))
				return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Call((MonoBehaviour)c, name, arg);
		}

		// ---- coroutines and timers ----

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.routine = routine;
			co.owner = b;
			Advance(co);
			if (!co.done)
				coroutines.Add(co);
			return co;
		}

		private static void Advance(Coroutine co)
		{
			bool more;
			try {
				more = co.routine.MoveNext();
			} catch (Exception e) {
				Debug.LogError(co.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
				more = false;
			}
			if (!more) {
				co.done = true;
				return;
			}
			object y = co.routine.Current;
			co.waitUntil = 0;
			co.endOfFrame = false;
			co.waitFor = null;
			if (y is WaitForSeconds)
				co.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is WaitForEndOfFrame)
				co.endOfFrame = true;
			else if (y is Coroutine)
				co.waitFor = (Coroutine)y;
		}

		private static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.done || co.endOfFrame != endOfFrame)
					continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) {
					co.done = true;
					continue;
				}
				if (co.waitFor != null && !co.waitFor.done)
					continue;
				if (Time.time < co.waitUntil)
					continue;
				Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == b)
					co.done = true;
		}

		// ---- the frame ----

		/// <summary>Runs one frame of the given length (seconds before Time.timeScale).</summary>
		public static void Step(float seconds)
		{
			FlushAwake();
			Time.BeginFrame(seconds);
			Input.BeginFrame();
			GameObject[] scene = objects.ToArray();

			foreach (MonoBehaviour b in Live(scene))
				if (!b.started) {
					b.started = true;
					Call(b, "Start", null);
				}

			// Fixed steps catch up with the frame's (scaled) time; in them deltaTime is the fixed step.
			float frameDelta = Time.deltaTime;
			fixedTime += frameDelta;
			while (fixedTime >= Time.fixedDeltaTime && frameDelta > 0) {
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour b in Live(scene))
					if (b.started)
						Call(b, "FixedUpdate", null);
				Physics.Simulate(scene, Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;

			foreach (MonoBehaviour b in Live(scene))
				if (b.started)
					Call(b, "Update", null);
			RunCoroutines(false);
			foreach (KeyValuePair<float, Action> t in timers.ToArray())
				if (t.Key <= Time.time) {
					timers.Remove(t);
					t.Value();
				}
			foreach (MonoBehaviour b in Live(scene))
				if (b.started)
					Call(b, "LateUpdate", null);
			Animation.Advance(scene);
			AudioSource.Advance(scene);

			GUI.BeginFrame();
			// Deeper first, so that the lowest depth is drawn on top; equal depths keep their order.
			foreach (MonoBehaviour b in Live(objects.ToArray()).OrderByDescending(GUI.DepthOf))
				if (b.started && Has(b, "OnGUI")) {
					GUI.BeginScript(b);
					Call(b, "OnGUI", null);
				}
			GUI.EndFrame();
			RunCoroutines(true);

			foreach (Object o in toDestroy.ToArray())
				DestroyNow(o);
			toDestroy.Clear();
			PlayerPrefs.Flush();

			if (levelToLoad != null && (levelOperation == null || levelOperation.allowSceneActivation)) {
				string level = levelToLoad;
				levelToLoad = null;
				LoadLevelNow(level);
				levelOperation = null;
			}
		}

		/// <summary>Runs frames of FrameStep until the given seconds have passed.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1E-4));
			for (int i = 0; i < frames && !QuitRequested; i++)
				Step(FrameStep);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !QuitRequested; i++)
				Step(FrameStep);
		}

		// Enabled behaviours on active objects, in the order they were made.
		private static List<MonoBehaviour> Live(GameObject[] scene)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in scene) {
				if (g.destroyed || g.prefab || !g.activeInHierarchy)
					continue;
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.destroyed && b.enabled && b.awoken)
						list.Add(b);
				}
			}
			return list;
		}

		/// <summary>Runs an engine callback after the given seconds, in the frame's timer pass.</summary>
		internal static void After(float seconds, Action action) { timers.Add(new KeyValuePair<float, Action>(Time.time + seconds, action)); }

		// ---- levels ----

		private static AsyncOperation levelOperation;

		internal static void RequestLevel(string name) { RequestLevel(name, null); }
		internal static void RequestLevel(string name, AsyncOperation op)
		{
			levelToLoad = name;
			levelOperation = op;
		}

		/// <summary>Loads a level at once, as the engine loads the first level when the program starts.</summary>
		public static void LoadLevel(string name) { LoadLevelNow(name); }

		private static void LoadLevelNow(string name)
		{
			foreach (GameObject g in objects.ToArray())
				if (!g.transform.root.gameObject.keep)
					DestroyNow(g);
			LoadedLevel = name;
			Log.Add("level loaded: " + name);
			Action build;
			if (levels.TryGetValue(name, out build))
				Build(build);
			foreach (GameObject g in objects.ToArray())
				Send(g, "OnLevelWasLoaded", Application.loadedLevel);
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.keep = true;
		}

		// ---- destroying ----

		internal static void Destroy(Object obj, float t)
		{
			if (Object.IsNull(obj))
				return;
			if (t > 0)
				timers.Add(new KeyValuePair<float, Action>(Time.time + t, () => DestroyNow(obj)));
			else if (!toDestroy.Contains(obj))
				toDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj))
				return;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = obj as Component;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && InScene(c.gameObject))
					Call((MonoBehaviour)c, "OnDestroy", null);
				obj.destroyed = true;
				if (c != null)
					c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			if (InScene(go))
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
						Call((MonoBehaviour)c, "OnDestroy", null);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parentRef != null)
				go.transform.parentRef.children.Remove(go.transform);
			objects.Remove(go);
		}

		// ---- finding ----

		internal static Object[] FindAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in objects) {
				if (g.destroyed || !g.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(g))
					found.Add(g);
				foreach (Component c in g.components)
					if (!c.destroyed && type.IsInstanceOfType(c))
						found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		// ---- instantiating ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CopyHierarchy(source, null, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component)
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Value is MonoBehaviour)
					pendingAwake.Add((MonoBehaviour)pair.Value);
			if (building == 0)
				FlushAwake();
			return (Object)map[original];
		}

		private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			copy.tag = source.tag;
			copy.activeSelfFlag = source.activeSelfFlag;
			Transform t = copy.transform;
			map[source.transform] = t;
			t.parentRef = parent;
			if (parent != null)
				parent.children.Add(t);
			t.localPos = source.transform.localPos;
			t.localRot = source.transform.localRot;
			t.localScl = source.transform.localScl;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed)
					continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObjectRef = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
				CopyHierarchy(child.gameObject, t, map);
			return copy;
		}

		// Copies what the engine serializes: the scripts' public fields, every field of the engine's own
		// components. References into the copied hierarchy point at the copy.
		private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			if (from is Transform)
				return;
			bool engine = from.GetType().Assembly == typeof(World).Assembly;
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly)
						continue;
					if (!engine && (f.IsNotSerialized || !f.IsPublic))
						continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
			if (from is Behaviour)
				((Behaviour)to).enabledFlag = ((Behaviour)from).enabledFlag;
		}

		private static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null)
				return null;
			object mapped;
			if (map.TryGetValue(value, out mapped))
				return mapped;
			Array array = value as Array;
			if (array != null) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					object e = copy.GetValue(i);
					if (e != null && map.TryGetValue(e, out mapped))
						copy.SetValue(mapped, i);
				}
				return copy;
			}
			return value;
		}

		// ---- the host's input and contacts ----

		/// <summary>Holds a named button (or key) down for the given frames, from the next frame on.</summary>
		public static void Hold(string button, int frames) { Input.Hold(button, frames); }

		/// <summary>Moves the mouse to x, y in GUI coordinates (from the top left).</summary>
		public static void MoveMouse(float x, float y) { Input.MoveTo(x, y); }

		/// <summary>Clicks at x, y in GUI coordinates (from the top left) in the next frame.</summary>
		public static void Click(float x, float y)
		{
			Input.MoveTo(x, y);
			Input.Hold("mouse 0", 1);
		}

		/// <summary>Brings two objects into contact, or keeps them there ("Stay"), or parts them ("Exit").</summary>
		public static void Contact(GameObject a, GameObject b, string phase)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			bool trigger = (ca != null && ca.isTrigger) || (cb != null && cb.isTrigger);
			if (trigger) {
				Send(a, "OnTrigger" + phase, cb);
				Send(b, "OnTrigger" + phase, ca);
			} else {
				Send(a, "OnCollision" + phase, new Collision(a, b));
				Send(b, "OnCollision" + phase, new Collision(b, a));
			}
		}

		public static void Contact(GameObject a, GameObject b) { Contact(a, b, "Enter"); }
	}
}
