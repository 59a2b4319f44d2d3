// Stand-in for the Heyzap SDK: no ad service is reached. It has an ad exactly when it was started with a
// non-empty publisher ID; each call prints what it did.
using UnityEngine;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	internal static string publisherId;

	public static void start(string id, int options){
		publisherId = id;
		Debug.Log($"Heyzap: started ({id})");
	}
}

public static class HZInterstitialAd {
	public static bool isAvailable(string tag) => !string.IsNullOrEmpty(HeyzapAds.publisherId);

	public static void show(string tag) => Debug.Log($"Heyzap: interstitial {tag} shown ({HeyzapAds.publisherId})");
}
