// Engine stand-in: the host side of the plain engine replacement. It keeps the scene, runs the life
// cycle (Main, OnEnable, Start, Update, coroutines, OnGUI, OnDisable, OnDestroy, end-of-frame
// destroys) and delivers messages. A host (the example or a test) builds objects in code and
// calls Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Component> pendingLoad = new List<Component>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static double now;
		internal static int frame;
		/// <summary>Errors the engine logged (exceptions in scripts, missing receivers), for the host to read.</summary>
		public static readonly List<string> errors = new List<string>();

		/// <summary>Empties the scene, time, input and the PlayerPrefs store.</summary>
		public static void Reset()
		{
			NewScene();
			PlayerPrefs.Clear();
		}

		/// <summary>Empties the scene, time and input, keeping PlayerPrefs, as a new launch of the app.</summary>
		public static void NewScene()
		{
			foreach (GameObject go in scene) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			scene.Clear(); pendingLoad.Clear(); destroyQueue.Clear(); coroutines.Clear(); errors.Clear();
			now = 0; frame = 0; Time.timeScale = 1; Time.deltaTime = 0;
			Input.touches = new Touch[0]; GUI.click = null;
			Application.Reset();
		}

		/// <summary>Keeps the object as a prefab: out of the scene, with no calls; its clones are live.</summary>
		public static GameObject Prefab(GameObject go) { go.prefab = true; return go; }

		/// <summary>Runs one frame of the given real time.</summary>
		public static void Step(float seconds = 1 / 60f)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			LoadPending();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b) && b.enabled) { b.started = true; Call(b, "Start"); }
			Physics.Simulate(Time.deltaTime);
			// Only Start, Update and OnGUI are called each frame, and OnGUI once. Unity also calls
			// FixedUpdate and LateUpdate, and may call OnGUI several times a frame, once per GUI
			// event.
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b) && b.enabled) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToList()) Resume(c);
			Application.Tick();
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b) && b.enabled) Call(b, "OnGUI");
			GUI.click = null;
			DestroyQueued();
		}

		/// <summary>Runs frames of the given length for the given time.</summary>
		public static void Run(float seconds, float frameTime = 1 / 60f)
		{
			for (double t = 0; t < seconds - 1e-6; t += frameTime) Step(frameTime);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.ToList().Where(go => go.InScene).SelectMany(go => go.Components).OfType<MonoBehaviour>().ToList();
		}

		internal static bool Live(Component c)
		{
			return c is MonoBehaviour m && m.loaded && !c.destroyed && c.gameObject.activeInHierarchy && c.gameObject.InScene;
		}

		/// <summary>Loads the waiting scripts of the given object's tree, or of the whole scene.</summary>
		internal static void LoadPending(GameObject root = null)
		{
			var tree = root?.transform.Tree().ToList();
			var ready = pendingLoad.Where(c => !c.destroyed && c.gameObject.activeInHierarchy && c.gameObject.InScene
				&& (tree == null || tree.Contains(c.transform))).ToList();
			if (ready.Count == 0) return;
			pendingLoad.RemoveAll(ready.Contains);
			// Unity calls Awake when a script loads. This stub calls a method named Main here
			// instead and never calls Awake, so a script's Awake never runs.
			foreach (MonoBehaviour m in ready.OfType<MonoBehaviour>()) { m.loaded = true; Call(m, "Main"); }
			foreach (MonoBehaviour m in ready.OfType<MonoBehaviour>()) if (Live(m) && m.enabled) Call(m, "OnEnable");
		}

		internal static void Load(GameObject copy)
		{
			foreach (Transform t in copy.transform.Tree()) pendingLoad.AddRange(t.gameObject.Components.Where(c => c is MonoBehaviour));
			LoadPending(copy);
		}

		internal static List<Behaviour> ActiveBehaviours(GameObject go)
		{
			return go.transform.Tree().SelectMany(t => t.gameObject.Components).OfType<Behaviour>().Where(b => Live(b) && b.enabled).ToList();
		}

		internal static void ActivationChanged(GameObject go, List<Behaviour> before)
		{
			var after = ActiveBehaviours(go);
			foreach (Behaviour b in before.Except(after)) Call(b, "OnDisable");
			LoadPending(go);
			foreach (Behaviour b in after.Except(before)) Call(b, "OnEnable");
		}

		static void DestroyQueued()
		{
			var queue = destroyQueue.ToList();
			destroyQueue.Clear();
			foreach (Object o in queue)
			{
				if (o.destroyed) continue;
				if (o is GameObject go)
				{
					foreach (Behaviour b in ActiveBehaviours(go)) Call(b, "OnDisable");
					foreach (MonoBehaviour m in go.transform.Tree().SelectMany(t => t.gameObject.Components).OfType<MonoBehaviour>())
						if (m.loaded) Call(m, "OnDestroy");
					foreach (Transform t in go.transform.Tree().ToList())
					{
						t.gameObject.destroyed = true;
						foreach (Component c in t.gameObject.components) c.destroyed = true;
						scene.Remove(t.gameObject);
					}
					go.transform.parent?.children.Remove(go.transform);
				}
				else if (o is Component c)
				{
					if (c is Behaviour b && Live(b) && b.enabled) Call(b, "OnDisable");
					if (c is MonoBehaviour m && m.loaded) Call(m, "OnDestroy");
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
		}

		internal static MethodInfo Method(Type type, string name, int arity)
		{
			if (methods.TryGetValue((type, name, arity), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arity);
			return methods[(type, name, arity)] = found;
		}

		/// <summary>Calls a life-cycle method of a script, if it has one.</summary>
		internal static void Call(Component c, string name)
		{
			MethodInfo m = Method(c.GetType(), name, 0);
			if (m != null && c is MonoBehaviour) Invoke(c, m, null);
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			if (go && go.activeInHierarchy)
				foreach (MonoBehaviour c in go.Components.OfType<MonoBehaviour>())
				{
					MethodInfo m = Method(c.GetType(), name, hasValue ? 1 : 0) ?? Method(c.GetType(), name, hasValue ? 0 : 1);
					if (m == null) continue;
					received = true;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length > 0 && !hasValue) { Log(c.GetType().Name + "." + name + " needs a value, and the message has none."); continue; }
					Invoke(c, m, ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) });
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Log("SendMessage " + name + " has no receiver!");
		}

		static object Convert(object value, Type type)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value) || !(value is IConvertible)) return value;
			return System.Convert.ChangeType(value, type);
		}

		static void Invoke(Component c, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e) { Log(c.GetType().Name + "." + m.Name + ": " + e.InnerException); }
		}

		internal static void Log(string message)
		{
			errors.Add(message);
			Console.Error.WriteLine(message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner };
			if (routine == null) { c.done = true; return c; }
			c.stack.Push(routine);
			Advance(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
			bool ready = c.waiting is WaitForSeconds ? now + 1e-6 >= c.until
				: c.waiting is Coroutine other ? other.done
				: frame > c.frame;
			if (ready) Advance(c);
		}

		static void Advance(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Log(c.owner.GetType().Name + " coroutine: " + e); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waiting = top.Current;
				c.frame = frame;
				if (top.Current is WaitForSeconds w) c.until = now + w.seconds;
				return;
			}
			c.done = true;
		}

		internal static void RemapFields(Object original, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType.IsValueType || f.Name == "gameObject") continue;
					object v = f.GetValue(copy);
					if (v is Object o && map.TryGetValue(o, out Object to)) f.SetValue(copy, to);
					else if (v is Object[] arr)
						for (int i = 0; i < arr.Length; i++)
							if ((object)arr[i] != null && map.TryGetValue(arr[i], out Object el)) arr[i] = el;
				}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
