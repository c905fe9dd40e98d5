// Stand-in for the Heyzap ads SDK: start, and fetch, isAvailable and show for each ad type,
// served by AdCache.
public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options)
	{
	}
}

// Each ad type is a subclass, so HZVideoAd.fetch("default") keeps its own ads.
public class HZAd<T>
{
	public static void fetch (string tag) { AdCache.Fetch (typeof(T).Name, tag); }
	public static bool isAvailable (string tag) { return AdCache.IsAvailable (typeof(T).Name, tag); }
	public static void show (string tag) { AdCache.Show (typeof(T).Name, tag); }
}

public class HZVideoAd : HZAd<HZVideoAd> { }
public class HZIncentivizedAd : HZAd<HZIncentivizedAd> { }
public class HZInterstitialAd : HZAd<HZInterstitialAd> { }
