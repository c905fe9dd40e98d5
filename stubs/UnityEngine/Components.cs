// Stand-in for the Unity engine's built-in components (Camera, AudioSource, Animation, Renderer,
// Rigidbody, NavMeshAgent) and assets (AudioClip, Material): only what the game's scripts call,
// with Unity's meaning. There is no rendering; sound and animation print a line.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;

		// The first enabled camera of an active object tagged "MainCamera".
		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag ("MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		public Vector3 ScreenToViewportPoint (Vector3 position)
		{
			return new Vector3 (position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Nothing is heard while the listener is muted.
		public void PlayOneShot (AudioClip clip)
		{
			if (AudioListener.volume > 0)
				Console.WriteLine ("[audio] " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		public bool Play (string animation)
		{
			Console.WriteLine ("[anim] " + name + " " + animation);
			return true;
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public enum ForceMode
	{
		Force,
		Acceleration,
		Impulse,
		VelocityChange
	}

	// A body of mass 1: forces change its velocities, and each fixed step moves and turns it.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public float drag, angularDrag = 0.05f;
		Vector3 velocity, angularVelocity;

		public void AddForce (Vector3 force, ForceMode mode)
		{
			velocity += Change (force, mode);
		}

		public void AddTorque (Vector3 torque, ForceMode mode)
		{
			angularVelocity += Change (torque, mode);
		}

		static Vector3 Change (Vector3 v, ForceMode mode)
		{
			return mode == ForceMode.Force || mode == ForceMode.Acceleration ? v * Time.deltaTime : v;
		}

		internal void Step ()
		{
			float dt = Time.deltaTime;
			if (useGravity)
				velocity += new Vector3 (0, -9.81f, 0) * dt;
			velocity *= Math.Max (0, 1 - drag * dt);
			angularVelocity *= Math.Max (0, 1 - angularDrag * dt);
			transform.position += velocity * dt;
			float angle = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
			if (angle > 0)
				transform.rotation = Quaternion.AngleAxis (angle, angularVelocity) * transform.rotation;
		}
	}

	// Moves straight toward its destination at its speed; there is no navigation mesh.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool hasPath, stopped;

		public Vector3 destination {
			get { return hasPath ? target : transform.position; }
			set { target = value; hasPath = true; }
		}

		public float remainingDistance { get { return Vector3.Distance (transform.position, destination); } }

		public void Stop (bool stopUpdates)
		{
			stopped = true;
		}

		public void Resume ()
		{
			stopped = false;
		}

		internal void Step ()
		{
			float step = speed * Time.deltaTime, left = remainingDistance;
			if (enabled && !stopped && left > 0)
				transform.position += (destination - transform.position) * Math.Min (1, step / left);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
	}
}
