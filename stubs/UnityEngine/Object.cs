// Engine stand-in: a plain replacement for the game engine's object model (Object, GameObject,
// Component, Behaviour, MonoBehaviour), written for the scripts in src/ to run here. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !IsNull(o); }
		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { if (obj) Engine.destroyQueue.Add(obj); }

		public static Object Instantiate(Object original) { return Instantiate(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Instantiate(original, (Action<GameObject>)(go => { go.transform.position = position; go.transform.rotation = rotation; }));
		}
		static Object Instantiate(Object original, Action<GameObject> place)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CopyTree(map);
			place?.Invoke(copy);
			foreach (var pair in map)
				if (pair.Value is Component comp) Engine.RemapFields(pair.Key, comp, map);
			copy.name = source.name + "(Clone)";
			Engine.Load(copy);
			return original is Component ? map[original] : copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.scene.Add(this);
		}
		GameObject(string name, Transform t) { this.name = name; transform = t; Attach(t); }

		void Attach(Component c) { c.gameObject = this; c.name = name; components.Add(c); }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool InScene { get { Transform t = transform; while (t.parent != null) t = t.parent; return !t.gameObject.prefab && !destroyed; } }

		public void SetActiveRecursively(bool state)
		{
			var before = Engine.ActiveBehaviours(this);
			SetActiveTree(state);
			Engine.ActivationChanged(this, before);
		}
		void SetActiveTree(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveTree(state);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			// A script added here is only queued: its Main and OnEnable wait for the next Step or
			// an activation change. Unity runs Awake and OnEnable inside AddComponent when the
			// object is active.
			Engine.pendingLoad.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
		internal IEnumerable<Component> Components { get { return components.Where(c => !c.destroyed).ToList(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(this, methodName, null, false, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Engine.Send(this, methodName, value, value != null, options);
		}

		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.scene.ToList())
			{
				if (go.name != path[0] || go.transform.parent != null || !go.InScene) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++) t = t.children.FirstOrDefault(ch => ch.gameObject.name == path[i]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			if (path.Length == 1)
				return Engine.scene.FirstOrDefault(go => go.name == name && go.InScene && go.activeInHierarchy);
			return null;
		}
		public static GameObject FindWithTag(string tag) { return Engine.scene.FirstOrDefault(go => go.tag == tag && go.InScene && go.activeInHierarchy); }

		internal GameObject CopyTree(Dictionary<Object, Object> map)
		{
			var t = (Transform)transform.Copy();
			var copy = new GameObject(name, t) { tag = tag, activeSelf = activeSelf };
			map[this] = copy;
			map[transform] = t;
			foreach (Component c in Components)
			{
				if (c == transform) continue;
				Component cc = c.Copy();
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.CopyTree(map).transform.SetParentLocal(t);
			Engine.scene.Add(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}

		/// <summary>Engine components copy all their state; scripts copy what the engine would save with them.</summary>
		internal virtual Component Copy()
		{
			var copy = (Component)Activator.CreateInstance(GetType());
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Saved(f)) f.SetValue(copy, f.GetValue(this) is Array a ? a.Clone() : f.GetValue(this));
			return copy;
		}
		bool Saved(FieldInfo f)
		{
			if (f.IsNotSerialized || f.IsInitOnly) return false;
			if (!(this is MonoBehaviour) || f.DeclaringType.Namespace == "UnityEngine") return true;
			// Fields of class types are copied as references, so a clone shares such objects with
			// its original. Unity serialises fields of [Serializable] classes by value and leaves
			// out types it cannot serialise, such as dictionaries.
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (Engine.Live(this)) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waiting;
		internal int frame;
		internal double until;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool loaded, started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.Method(GetType(), methodName, 0);
			// A name with no such method leaves m null, and the call throws. Unity instead logs an
			// error and starts nothing.
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
		/// <summary>
		/// Writes straight to standard output, whereas Unity's print goes through Debug.Log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
	}
}
