// Stand-in for the Chartboost ads SDK: interstitials and rewarded videos by location, served by
// AdCache.
namespace ChartboostSDK
{
	public static class CBLocation
	{
		public const string GameScreen = "Game Screen";
	}

	public static class Chartboost
	{
		/// <summary>
		/// Caching here makes the ad available at once, while the real SDK loads it over the
		/// network first.
		/// </summary>
		public static void cacheInterstitial (string location) { AdCache.Fetch ("ChartboostInterstitial", location); }
		public static bool hasInterstitial (string location) { return AdCache.IsAvailable ("ChartboostInterstitial", location); }
		public static void showInterstitial (string location) { AdCache.Show ("ChartboostInterstitial", location); }
		public static void cacheRewardedVideo (string location) { AdCache.Fetch ("ChartboostRewardedVideo", location); }
		public static bool hasRewardedVideo (string location) { return AdCache.IsAvailable ("ChartboostRewardedVideo", location); }
		public static void showRewardedVideo (string location) { AdCache.Show ("ChartboostRewardedVideo", location); }
	}
}
