// Stand-in for the Unity engine's player loop: the host (example/) registers the scenes, boots
// scene 0 and runs the frames; this class keeps the scene's objects and calls the scripts in
// Unity's order. Not part of Unity's API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;
		public static string PrefsFile = "PlayerPrefs.txt";
		public static bool Quitting;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>> ();
		internal static int levelToLoad = -1;
		static bool building;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo> ();

		public static IEnumerable<GameObject> Objects { get { return objects.ToList (); } }

		public static void Scene (int buildIndex, Action build)
		{
			scenes [buildIndex] = build;
		}

		// A fresh start of the game: saved PlayerPrefs are read again, everything else is new.
		public static void Boot ()
		{
			Quitting = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.Load ();
			Load (0);
		}

		// An object the builder keeps out of the scene: it never runs and Find never sees it.
		public static void Prefab (GameObject prefab)
		{
			objects.Remove (prefab);
			foreach (Transform child in prefab.transform)
				Prefab (child.gameObject);
		}

		public static void Mouse (int button, bool held, Vector3 position)
		{
			Input.down [button] = held && !Input.held [button];
			Input.held [button] = held;
			Input.mousePosition = position;
		}

		public static void Frame ()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Running (false)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in Running (true))
				Call (b, "FixedUpdate");
			foreach (MonoBehaviour b in Running (true))
				Call (b, "Update");
			foreach (Invocation i in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToList ()) {
				if (!invokes.Contains (i))
					continue;
				if (i.rate > 0 && i.target)
					i.due += i.rate;
				else
					invokes.Remove (i);
				if (i.target)
					Call (i.target, i.method);
			}
			foreach (NavMeshAgent agent in Object.FindObjectsOfType (typeof(NavMeshAgent)))
				agent.Step ();
			foreach (Rigidbody body in Object.FindObjectsOfType (typeof(Rigidbody)))
				body.Step ();
			foreach (var d in destroys.Where (d => d.Value <= Time.time).ToList ()) {
				destroys.Remove (d);
				Remove (d.Key);
			}
			Input.down = new bool[3];
			if (levelToLoad >= 0)
				Load (levelToLoad);
		}

		// Enabled behaviours of active objects, started or not yet started.
		static List<MonoBehaviour> Running (bool started)
		{
			return Object.FindObjectsOfType (typeof(MonoBehaviour)).Cast<MonoBehaviour> ().Where (b => b.enabled && b.started == started).ToList ();
		}

		static void Load (int buildIndex)
		{
			levelToLoad = -1;
			if (!scenes.ContainsKey (buildIndex)) {
				Debug.Log ("Level " + buildIndex + " couldn't be loaded");
				return;
			}
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			Application.loadedLevel = buildIndex;
			Console.WriteLine ("[scene] " + buildIndex);
			building = true;
			scenes [buildIndex] ();
			building = false;
			foreach (GameObject o in objects.Where (o => o.transform.parent == null).ToList ())
				AwakeTree (o);
		}

		static void Remove (GameObject obj)
		{
			obj.destroyed = true;
			objects.Remove (obj);
			obj.transform.parent = null;
			foreach (Transform child in obj.transform)
				Remove (child.gameObject);
		}

		internal static GameObject Copy (GameObject original, Transform parent)
		{
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in original.components.Skip (1)) {
				Component component = c.CopyTo (copy);
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
					behaviour.awoken = behaviour.started = false;
				copy.components.Add (component);
			}
			foreach (Transform child in original.transform)
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		// Awake, once, on each behaviour of an object that is active, and of its children.
		internal static void AwakeTree (GameObject obj)
		{
			if (building || !obj.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in obj.components.OfType<MonoBehaviour> ().Where (b => !b.awoken).ToList ()) {
				b.awoken = true;
				Call (b, "Awake");
			}
			foreach (Transform child in obj.transform)
				AwakeTree (child.gameObject);
		}

		// Calls a method of no arguments by name; an exception is printed, as Unity's console
		// would, and the frame goes on. False when the behaviour has no such method.
		internal static bool Call (MonoBehaviour target, string name)
		{
			var key = Tuple.Create (target.GetType (), name);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type t = key.Item1; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods [key] = method;
			}
			if (method == null)
				return false;
			try {
				method.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + key.Item1.Name + "." + name + ")");
			}
			return true;
		}
	}
}
