// Stand-in for the Unity Ads SDK: no ad service is reached. It has an ad exactly when it was started
// with a non-empty game ID; each call prints what it did.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool isInitialized, allowPrecache;
		static string gameId;

		public static bool isSupported => true;

		public static void Initialize(string appId){
			isInitialized = true;
			gameId = appId;
			Debug.Log($"UnityAds: started ({appId})");
		}

		public static bool isReady() => !string.IsNullOrEmpty(gameId);

		public static void Show() => Debug.Log($"UnityAds: ad shown ({gameId})");
	}
}
