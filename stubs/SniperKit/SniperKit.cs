// Stand-in for the sniper kit: the gun, its bullet and what a bullet hits. A fired bullet casts
// a ray along its forward and hits the nearest AS_BulletHiter within a small radius of it.
using System.Linq;
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public AudioClip HitSound;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
	}

	public void AddAudio (Vector3 point)
	{
		Camera.main.audio.PlayOneShot (HitSound);
	}
}

public class AS_Bullet : MonoBehaviour
{
	public int Damage = 50;
	public float HitForce = 100;
	public float Radius = 1;

	void Start ()
	{
		Vector3 origin = transform.position, direction = transform.forward;
		AS_BulletHiter target = null;
		float nearest = float.MaxValue;
		foreach (AS_BulletHiter hiter in FindObjectsOfType (typeof(AS_BulletHiter)).Cast<AS_BulletHiter> ()) {
			float along = Vector3.Dot (hiter.transform.position - origin, direction);
			if (along > 0 && along < nearest && Vector3.Distance (origin + direction * along, hiter.transform.position) <= Radius) {
				target = hiter;
				nearest = along;
			}
		}
		if (target != null)
			target.OnHit (new RaycastHit { point = origin + direction * nearest }, this);
		Destroy (gameObject, 1);
	}
}

public class Gun : MonoBehaviour
{
	// False when a level starts, true once the gun has fired.
	public static bool isFired;
	public bool Zooming;
	public GameObject Bullet;
	public Camera PlayerCamera;

	void Awake ()
	{
		isFired = false;
	}

	public void Zoom ()
	{
		Zooming = !Zooming;
	}

	public void Shoot ()
	{
		Instantiate (Bullet, PlayerCamera.transform.position, PlayerCamera.transform.rotation);
		isFired = true;
	}
}

public class AS_ActionCamera_Fx : MonoBehaviour
{
}

public class AS_RagdollReplace : MonoBehaviour
{
}

public class FPSInputController : MonoBehaviour
{
}
