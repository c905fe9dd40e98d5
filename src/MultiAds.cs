/*
 * Rotates between ad networks: IntitializeAds starts Heyzap and preloads Heyzap and Chartboost
 * ads. Each ShowAds call may try a video first, then falls back to an interstitial from Heyzap,
 * then Chartboost, then an AdMob request sent to the LevelHandler object. Each shown ad is logged
 * through a GoogleAnalyticsV3 component. When a network has nothing ready, a later step requests a
 * fresh ad from it for future calls.
 */
using UnityEngine;
using  ChartboostSDK;

public class MultiAds : MonoBehaviour {
	
	private static GoogleAnalyticsV3 googleAnalytics;
	public static string HeyzapPublisherId = "YOUR_HEYZAP_PUBLISHER_ID";
	
	public static void IntitializeAds(){
		
		HeyzapAds.start(HeyzapPublisherId, HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch("default");
		HZIncentivizedAd.fetch("default");
		
		Chartboost.cacheInterstitial(CBLocation.GameScreen);
		Chartboost.cacheRewardedVideo(CBLocation.GameScreen);
	}
	
	/// <summary>
	/// Counts ShowAds calls, including calls where no ad appeared.
	/// </summary>
	private static long AdsShownCount;
	public static void ShowAds()
	{
		
		// Needs a scene object named GAv3 that carries a GoogleAnalyticsV3 component.
		googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
		bool videoAdsWasShown = false;

		// The count starts at 0, so calls 1, 5, 9 and so on try a video first. For example, a
		// count of 4 gives 4 % 4 == 0.
		if(AdsShownCount%4 ==0){
		videoAdsWasShown = ShowVideoAds();
		}
	
	
		if(videoAdsWasShown == false){

			if (HZInterstitialAd.isAvailable("default")) {
				googleAnalytics.LogEvent ("MyScene", "Shown", "Hezap_Interstitial", 1);
				HZInterstitialAd.show(string.Empty);
			}//if
			else if(Chartboost.hasInterstitial(CBLocation.GameScreen))
			{	
				googleAnalytics.LogEvent ("MyScene", "Shown", "ChartBoost_Interstital_GameScreen", 1);
				Chartboost.showInterstitial(CBLocation.GameScreen);
				HZInterstitialAd.fetch("default");//preload
			}
			else
			{
				googleAnalytics.LogEvent ("MyScene", "Shown", "AdMob_Interstital", 1);
				GameObject.Find("LevelHandler").SendMessage("calling_admob");
				
				Chartboost.cacheInterstitial(CBLocation.GameScreen);
				}//else

		
		}
		
		AdsShownCount++;
		
	}

	private static bool ShowVideoAds()
	{
		
		googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
		
		bool videoAdsWasShown  = false;
		
		// Tries a Heyzap video, then a Heyzap incentivized video, then a Chartboost rewarded
		// video.
		if (HZVideoAd.isAvailable("default")) {
			
			googleAnalytics.LogEvent ("MyScene", "Shown", "Hezap_Video", 1);
			videoAdsWasShown  = true;
			HZVideoAd.show("default");
			
		}//if
		else if (HZIncentivizedAd.isAvailable("default"))
		{
			googleAnalytics.LogEvent ("MyScene", "Shown", "Hezap_Inc_Video", 1);
			videoAdsWasShown  = true;
			HZIncentivizedAd.show("default");
			HZVideoAd.fetch("default");	
		}	
		else if(Chartboost.hasRewardedVideo(CBLocation.GameScreen))
		{
			googleAnalytics.LogEvent ("MyScene", "Shown", "ChartBoost_RewardedVideo_GameScreen", 1);
			videoAdsWasShown = true;
			Chartboost.showRewardedVideo(CBLocation.GameScreen);
			HZIncentivizedAd.fetch("default");
			
		}else {
			Chartboost.cacheRewardedVideo(CBLocation.GameScreen);
			}
		
		return videoAdsWasShown;
	}

	void Start() {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
}
