using UnityEngine;

/// <summary>
/// Sits on the MenuHandler and LevelHandler objects. Starts the ad networks with each scene, and
/// shows the AdMob interstitial that btnExit and MultiAds ask for by SendMessage("calling_admob").
/// </summary>
public class HeyzapAdding : MonoBehaviour {

	// Use this for initialization
	void Start () {
		MultiAds.IntitializeAds();
	}

	void calling_admob()
	{
		AdMobInterstitial.Show();
	}
}
