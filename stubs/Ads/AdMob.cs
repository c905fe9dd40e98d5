// Stand-in for the AdMob plug-in: the one call HeyzapAdding makes, an interstitial shown at once.
using UnityEngine;

public static class AdMobInterstitial
{
	public static void Show ()
	{
		Debug.Log ("[ad] AdMobInterstitial");
	}
}
