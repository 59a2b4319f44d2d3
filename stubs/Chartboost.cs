// Stand-in for the Chartboost SDK: no ad service is reached. It has an ad to show exactly when a cache
// was asked for after it was started with a non-empty app ID; each call prints what it did.
using UnityEngine;

namespace ChartboostSDK {

	public enum CBLocation { Default }

	public static class Chartboost {
		public static void init(string appId, string appSignature) => CBExternal.init(appId, appSignature);
	}

	public static class CBExternal {
		public static bool initialized;
		static string appId;
		static bool interstitial, moreApps;

		public static void init(string id, string signature){
			initialized = true;
			appId = id;
			Debug.Log($"Chartboost: started ({id})");
		}

		static bool Cache(string what, CBLocation location){
			bool cached = initialized && !string.IsNullOrEmpty(appId);
			Debug.Log(cached ? $"Chartboost: {what} cached at {location} ({appId})" : $"Chartboost: no {what} ad (no ID)");
			return cached;
		}

		public static void cacheInterstitial(CBLocation location) => interstitial = Cache("interstitial", location);

		public static bool hasInterstitial(CBLocation location) => interstitial;

		public static void showInterstitial(CBLocation location) => Debug.Log($"Chartboost: interstitial shown at {location} ({appId})");

		public static void cacheMoreApps(CBLocation location) => moreApps = Cache("more apps", location);

		public static bool hasMoreApps(CBLocation location) => moreApps;

		public static void showMoreApps(CBLocation location) => Debug.Log($"Chartboost: more apps shown at {location} ({appId})");
	}
}
