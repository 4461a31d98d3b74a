// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours and the
// transform hierarchy. A destroyed object compares equal to null, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { World.Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target) { World.KeepOnLoad(target); }

		public static Object Instantiate(Object original) { return World.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return World.Clone(original, position, rotation); }

		// Active objects only, as the engine; the array has the asked element type.
		public static Object[] FindObjectsOfType(Type type) { return World.FindAll(type); }
		public static Object FindObjectOfType(Type type)
		{
			Object[] all = World.FindAll(type);
			return all.Length > 0 ? all[0] : null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool prefab;
		internal bool keep;
		internal int order;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObjectRef = this;
			components.Add(t);
			World.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelfFlag)
					return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value)
				return;
			activeSelfFlag = value;
			if (value)
				World.Activated(this);
			else
				World.Deactivated(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObjectRef = this;
			components.Add(c);
			World.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string className)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == className)
					return c;
			return null;
		}

		public Component[] GetComponentsInChildren(Type type) { return transform.GetComponentsInChildren(type); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					received |= World.Call((MonoBehaviour)c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The whole name is compared, so a name holding '/' matches only an object named that way,
		/// unlike Unity, which reads it as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in World.Objects())
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}
		/// <summary>
		/// A tag that no object bears gives null here, unlike Unity, which throws when the tag is
		/// not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in World.Objects())
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject g in World.Objects())
				if (g.tag == tag && g.activeInHierarchy)
					found.Add(g);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject gameObjectRef;

		public GameObject gameObject { get { return gameObjectRef; } }
		public Transform transform { get { return gameObjectRef.transform; } }
		public override string name { get { return gameObjectRef.name; } set { gameObjectRef.name = value; } }
		public string tag { get { return gameObjectRef.tag; } set { gameObjectRef.tag = value; } }
		// The engine's old shorthand for its game object's active state.
		public bool active { get { return gameObjectRef.active; } set { gameObjectRef.active = value; } }

		public Renderer renderer { get { return gameObjectRef.renderer; } }
		public Rigidbody rigidbody { get { return gameObjectRef.rigidbody; } }
		public Collider collider { get { return gameObjectRef.collider; } }
		public AudioSource audio { get { return gameObjectRef.audio; } }
		public Light light { get { return gameObjectRef.light; } }
		public Animation animation { get { return gameObjectRef.animation; } }
		public Camera camera { get { return gameObjectRef.camera; } }
		public GUIText guiText { get { return gameObjectRef.guiText; } }
		public NetworkView networkView { get { return gameObjectRef.networkView; } }

		public Component GetComponent(Type type) { return gameObjectRef.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObjectRef.GetComponent<T>(); }
		public Component GetComponent(string className) { return gameObjectRef.GetComponent(className); }
		public Component[] GetComponentsInChildren(Type type) { return gameObjectRef.GetComponentsInChildren(type); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObjectRef.SendMessage(methodName, value, options); }
		public void SendMessage(string methodName) { gameObjectRef.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;

		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value)
					return;
				enabledFlag = value;
				World.EnabledChanged(this);
			}
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal float waitUntil;
		internal bool endOfFrame;
		internal Coroutine waitFor;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		// The engine finds these by name; they are virtual here so that a script can override them.
		public virtual void Start() { }
		public virtual void Update() { }
		public virtual void Main() { }

		public Coroutine StartCoroutine(IEnumerator routine) { return World.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			object r = World.Invoke(this, methodName, null);
			return r is IEnumerator ? World.StartCoroutine(this, (IEnumerator)r) : null;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public enum Space { World, Self }

	public sealed class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;
		internal Transform parentRef;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		public Vector3 position
		{
			get { return parentRef == null ? localPos : parentRef.TransformPoint(localPos); }
			set { localPos = parentRef == null ? value : parentRef.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentRef == null ? localRot : parentRef.rotation * localRot; }
			set { localRot = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		/// <summary>
		/// Scales multiply axis by axis and ignore a parent's rotation, unlike Unity, which takes
		/// this scale from the whole world matrix.
		/// </summary>
		public Vector3 lossyScale { get { return parentRef == null ? localScl : Vector3.Scale(parentRef.lossyScale, localScl); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentRef; }
			set
			{
				// Keeps the world position, rotation and scale, as the engine does.
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				if (parentRef != null)
					parentRef.children.Remove(this);
				parentRef = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScl = new Vector3(ps.x != 0 ? s.x / ps.x : s.x, ps.y != 0 ? s.y / ps.y : s.y, ps.z != 0 ? s.z / ps.z : s.z);
			}
		}
		public Transform root { get { return parentRef == null ? this : parentRef.root; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string name)
		{
			string[] parts = name.Split('/');
			Transform t = this;
			foreach (string part in parts) {
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part) {
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x != 0 ? local.x / s.x : 0, s.y != 0 ? local.y / s.y : 0, s.z != 0 ? local.z / s.z : 0);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return rotation * new Vector3(x, y, z); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self)
				localRot = localRot * q;
			else
				rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 0)
				rotation = Quaternion.LookRotation(d);
		}

		public new Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Component[])result;
		}

		private void Collect(Type type, List<Component> found)
		{
			if (!gameObject.activeInHierarchy)
				return;
			foreach (Component c in gameObject.components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					found.Add(c);
			foreach (Transform child in children)
				child.Collect(type, found);
		}
	}
}
