// Stand-in for the AdColony SDK: no ad service is reached. A zone has a video exactly when it was
// configured with a non-empty app ID and zone ID; each call prints what it did.
using System;
using UnityEngine;

public static class AdColony {
	public static Action<bool> OnVideoFinished;
	static string zone;

	public static void Configure(string appVersion, string appId, string zoneId){
		zone = string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(zoneId) ? null : zoneId;
		Debug.Log($"AdColony: started ({appVersion}, {appId}, {zoneId})");
	}

	public static bool IsVideoAvailable(string zoneId) => zone != null && zone == zoneId;

	public static void ShowVideoAd(string zoneId){
		Debug.Log($"AdColony: video shown ({zoneId})");
		OnVideoFinished?.Invoke(true);
	}
}
