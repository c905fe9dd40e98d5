using UnityEngine;

public class BulletPartical : MonoBehaviour {


	public GameObject bulletPar;
	// Use this for initialization
	void Start () {
		// The tiny delay spawns the particle on a later frame instead of during Start.
		Invoke ("CreateParticle", 0.001f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void CreateParticle(){
		print ("dd");
		Instantiate(bulletPar,transform.position, Quaternion.identity);
	}
}
