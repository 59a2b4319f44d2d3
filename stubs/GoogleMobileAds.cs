// Stand-in for the Google Mobile Ads SDK (AdMob): no ad service is reached. A banner or interstitial
// has an ad exactly when it was loaded with a non-empty ad unit ID; each call prints what it did.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize("Banner"), IABBanner = new AdSize("IABBanner"),
			Leaderboard = new AdSize("Leaderboard"), MediumRectangle = new AdSize("MediumRectangle"), SmartBanner = new AdSize("SmartBanner");
		readonly string name;

		AdSize(string name){
			this.name = name;
		}

		public override string ToString() => name;
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;
		bool loaded;

		public BannerView(string adUnitId, AdSize size, AdPosition position){
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request){
			loaded = !string.IsNullOrEmpty(adUnitId);
			Debug.Log(loaded ? $"AdMob: banner {size} loaded ({adUnitId})" : $"AdMob: no banner {size} ad (no ID)");
		}

		public void Show() => Debug.Log(loaded ? $"AdMob: banner {size} shown at {position} ({adUnitId})" : "AdMob: no banner ad to show");

		public void Hide() => Debug.Log($"AdMob: banner {size} hidden");
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId){
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request){
			loaded = !string.IsNullOrEmpty(adUnitId);
			Debug.Log(loaded ? $"AdMob: interstitial loaded ({adUnitId})" : "AdMob: no interstitial ad (no ID)");
		}

		public bool IsLoaded() => loaded;

		public void Show() => Debug.Log($"AdMob: interstitial shown ({adUnitId})");
	}
}
