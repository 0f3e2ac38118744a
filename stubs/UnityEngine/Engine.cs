// Plain stand-in for the Unity engine (namespace UnityEngine), written for this project from what
// its scripts call: the one static world, its frame loop and messages, time, scenes, input,
// screen and log. Engine is the entry the start program and the tests use to run frames and to
// clear the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static bool loading;
		static string levelToLoad;
		static float physicsTime;

		/// <summary>Builds a scene by name, as the engine would from its scene file; set by the start program.</summary>
		public static Action<string> SceneBuilder;

		/// <summary>True once the activity's exit has been called: the frame loop stops.</summary>
		public static bool Exited { get; private set; }

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(go => !go.destroyed).ToArray(); }

		/// <summary>Every live object, active or not, in creation order.</summary>
		public static GameObject[] AllObjects() { return Live().ToArray(); }

		/// <summary>Runs the game for that many seconds of real time, in frames of 0.02 s.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < (int)Math.Round(seconds / 0.02f) && !Exited; i++)
				Frame(0.02f);
		}

		/// <summary>One frame: Start, physics steps on scaled time, Update, Invoke, then the end of the frame.</summary>
		public static void Frame(float seconds)
		{
			if (Exited)
				return;
			Time.unscaledDeltaTime = seconds;
			StartNew();
			physicsTime += seconds * Time.timeScale;
			while (physicsTime >= Time.fixedDeltaTime - 1e-5f)
			{
				physicsTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (Behaviour b in Running())
					Send(b, "FixedUpdate");
				foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
					body.transform.position += body.velocity * Time.fixedDeltaTime;
			}
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			StartNew();
			foreach (Behaviour b in Running().Where(b => b.started))
				Send(b, "Update");
			RunInvokes();
			EndFrame();
		}

		/// <summary>Start, once, before a behaviour's first physics step or Update.</summary>
		static void StartNew()
		{
			foreach (Behaviour b in Running().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
		}

		static Behaviour[] Running()
		{
			return Object.FindObjectsOfType<Behaviour>().Where(b => b.enabled && !b.destroyed).ToArray();
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			Invocation next;
			while (!Exited && (next = invokes.Where(i => i.due <= Time.time + 1e-4f).OrderBy(i => i.due).FirstOrDefault()) != null)
			{
				if (next.repeat > 0 && next.target)
					next.due += next.repeat;
				else
					invokes.Remove(next);
				if (next.target)
					Send(next.target, next.method);
			}
		}

		static void EndFrame()
		{
			foreach (Object o in destroyQueue.ToArray())
				DestroyNow(o);
			destroyQueue.Clear();
			Input.keysDown.Clear();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				foreach (GameObject go in Live().Where(go => go.transform.parent == null && !go.keep))
					DestroyNow(go);
				Build(name);
			}
		}

		static void DestroyNow(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null)
			{
				o.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
		}

		internal static void LoadLevel(string name) { levelToLoad = name; }

		/// <summary>Builds a scene at once: its objects wake together once all are in place.</summary>
		public static void Build(string name)
		{
			Application.loadedLevelName = name;
			GameObject[] before = Live().ToArray();
			loading = true;
			try
			{
				if (SceneBuilder != null)
					SceneBuilder(name);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in Live().Except(before).Where(go => go.transform.parent == null))
				Wake(go);
		}

		/// <summary>Awake (once) and OnEnable for an active object and its children.</summary>
		internal static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				Wake(c);
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null)
				return;
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b.enabled)
				Send(b, "OnEnable");
		}

		/// <summary>Takes an object and its children out of the scene, as an asset that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.active = source.active;
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component copy = (Component)c.Copy();
				copy.gameObject = clone;
				if (copy is Behaviour)
					((Behaviour)copy).awoken = ((Behaviour)copy).started = false;
				clone.components.Add(copy);
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, clone.transform);
			return clone;
		}

		/// <summary>Calls a message method by name at any access level; errors are logged, as Unity does.</summary>
		internal static void Send(Component c, string name, object arg = null)
		{
			MethodInfo method = FindMethod(c.GetType(), name);
			if (method == null)
				return;
			try
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			methods[key] = found;
			return found;
		}

		/// <summary>Sends a message to every live object that has a component of that type name.</summary>
		public static void SendToType(string typeName, string method, object arg)
		{
			foreach (Component c in Object.FindObjectsOfType<Component>().Where(c => c.GetType().Name == typeName))
				Send(c, method, arg);
		}

		internal static void Exit() { Exited = true; }

		/// <summary>Clears the world: every object, pending call, input and time, and the activity's state.</summary>
		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray())
				DestroyNow(go);
			destroyQueue.Clear();
			invokes.Clear();
			levelToLoad = null;
			physicsTime = 0;
			Exited = false;
			Time.timeScale = 1;
			Time.time = 0;
			Application.loadedLevelName = "";
			Input.touches = new Touch[0];
			Input.mousePressed = false;
			Input.mouseX = 0;
			Input.acceleration = Vector3.zero;
			Input.keysDown.Clear();
			AndroidActivity.Reset();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath { get; set; }

		/// <summary>At the end of the frame, every root object not kept by DontDestroyOnLoad goes and the scene is built.</summary>
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
	}

	public static class Screen
	{
		public static int width { get; set; }
	}

	public enum KeyCode { None, Escape, End }

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	/// <summary>Set by the start program.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static bool mousePressed;
		public static float mouseX;
		public static Vector3 acceleration;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && mousePressed; }
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
