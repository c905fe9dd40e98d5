// Stand-in for the ad networks' servers: an ad is available once fetched or cached, and showing
// it prints "[ad] NETWORK-AD PLACEMENT" and uses it up. An empty placement means "default".
using System.Collections.Generic;
using UnityEngine;

static class AdCache
{
	static readonly HashSet<string> ready = new HashSet<string> ();

	static string Key (string ad, string placement)
	{
		return ad + " " + (placement == "" ? "default" : placement);
	}

	public static void Fetch (string ad, string placement)
	{
		ready.Add (Key (ad, placement));
	}

	public static bool IsAvailable (string ad, string placement)
	{
		return ready.Contains (Key (ad, placement));
	}

	public static void Show (string ad, string placement)
	{
		if (ready.Remove (Key (ad, placement)))
			Debug.Log ("[ad] " + Key (ad, placement));
	}
}
