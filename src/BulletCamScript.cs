/*
 * Moves this camera toward target in half-speed time; within 0.1 units it restores normal time,
 * swaps its material, re-zooms the gun if wasZooming, raises FPSCamera depth, spawns blood at
 * target and removes itself.
 */
using UnityEngine;

public class BulletCamScript : MonoBehaviour {
	float startTime;
	public float minimum;
	public float maximum=0.5f;
	public float duration=0.005f;
	public bool wasZooming;
	public Vector3 target;
	public GameObject bloodPartical;
	public Material transMaterial;

	void Awake(){
	}

	// Use this for initialization
	void Start () {
	    Time.timeScale = 0.5f;
		// To log the time since you started to move to the position
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		float t = (Time.time - startTime) / duration;
		if (Vector3.Distance (transform.position, target) > 0.1f) {

			// SmoothStep clamps t, so once t passes 1 the step is 3*0.5*0.5 = 0.75 of the
			// remaining gap per frame.
			transform.position = Vector3.Lerp (transform.position, target, 3 * Time.timeScale * Mathf.SmoothStep (minimum, maximum, t));
			transform.LookAt(target);
		} else {

		    renderer.material=transMaterial;
			Time.timeScale = 1;
			if(wasZooming){
				GameObject.Find("M24_Gun").GetComponent<Gun>().Zoom();
			}
	
			Invoke("ReversePlayerCameraDepth",0);
			Instantiate(bloodPartical,target, Quaternion.identity);
			Destroy(gameObject,1);
			// Destroy is delayed one second, so disabling here keeps this branch and its blood
			// spawn to a single run.
			GetComponent<BulletCamScript>().enabled = false;
		}
		
	}

	void ReversePlayerCameraDepth(){

		GameObject.Find("FPSCamera").GetComponent<Camera>().depth=1;
	}
}
