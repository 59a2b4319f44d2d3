// Stand-in for the LeadBolt SDK's script: no ad service is reached. It has an interstitial exactly when
// one was cached after it was started with a non-empty app key; each call prints what it did.
using UnityEngine;

public class Leadbolt : MonoBehaviour {
	string appKey;
	bool cached;

	public void Init(string key){
		appKey = key;
		Debug.Log($"LeadBolt: started ({key})");
	}

	public void cacheInterstitialAd(){
		cached = !string.IsNullOrEmpty(appKey);
		Debug.Log(cached ? $"LeadBolt: interstitial cached ({appKey})" : "LeadBolt: no interstitial ad (no key)");
	}

	public bool showInterstitialAd(){
		if(cached){
			Debug.Log($"LeadBolt: interstitial shown ({appKey})");
		}
		return cached;
	}
}
