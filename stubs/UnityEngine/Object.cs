// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts call, with Unity's meaning.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		// As in Unity, a destroyed object tests false.
		public static implicit operator bool (Object obj)
		{
			return obj != null && obj.alive;
		}

		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be copied in this stub, so a component passed here fails the
			// cast, unlike Unity, whose Instantiate also accepts a component, clones its whole
			// GameObject and returns the cloned component.
			GameObject source = (GameObject)original;
			return Instantiate (original, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy ((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.AwakeTree (copy);
			return copy;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			// A component given here fails the cast, unlike Unity, where Destroy of a component
			// removes only that component and leaves its GameObject.
			Engine.destroys.Add (new KeyValuePair<GameObject, float> ((GameObject)obj, Time.time + t));
		}

		public static Object FindObjectOfType (System.Type type)
		{
			return FindObjectsOfType (type).FirstOrDefault ();
		}

		public static Object[] FindObjectsOfType (System.Type type)
		{
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).Where (type.IsInstanceOfType).ToArray ();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		// Awake runs when an object is first active.
		public void SetActive (bool value)
		{
			activeSelf = value;
			Engine.AwakeTree (this);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component AddComponent (System.Type componentType)
		{
			Component component = (Component)System.Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			Engine.AwakeTree (this);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				received |= Engine.Call (behaviour, methodName);
			}
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		internal override bool alive { get { return gameObject.alive; } }

		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		// Fields are copied as they are, as Instantiate does.
		internal Component CopyTo (GameObject target)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = target;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		// A parent gives hierarchy, not movement: positions stay world positions.
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }
		public Vector3 up { get { return rotation * new Vector3 (0, 1, 0); } }

		public Transform Find (string name)
		{
			// Only direct children whose name matches exactly are found, unlike Unity, whose
			// Transform.Find also follows a path such as "a/b" down through the hierarchy.
			return children.FirstOrDefault (c => c.name == name);
		}

		public void LookAt (Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation (worldPosition - position);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToList ().GetEnumerator ();
		}
	}
}
