using UnityEngine;

public class SplashSc : MonoBehaviour {

	public GameObject loadingSP;//in UI camera
	float v;
	// Use this for initialization
	void Start () {
		v=0;
	}
	
	// Update is called once per frame
	void Update () {
		// The fill grows by 0.005 per frame, so the next scene loads after about 200 frames,
		// whatever the frame rate.
		v=v+0.005f;
		loadingSP.GetComponent<UISprite>().fillAmount=v;
		if(v>=1)
		{
		Application.LoadLevel(Application.loadedLevel+1);
		}
	}	
}
