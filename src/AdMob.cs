using GoogleMobileAds.Api;

/// <summary>
/// The banner sizes that GPA can ask AdMob for.
/// </summary>
public enum BannerType{BANNER, IAB_BANNER, LEADERBOARD, MEDIUM_RECTANGLE, SMART_BANNER}

/// <summary>
/// GPA's AdMob side: one banner view and one interstitial.
/// </summary>
public class AdMob{

	public BannerView bannerView;
	private InterstitialAd interstitial;
	private string interstitialID;

	public void RequestBanner(string adUnitID, AdSize size, AdPosition position){
		bannerView = new BannerView(adUnitID, size, position);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void RequestInterstitial(string adUnitID){
		interstitialID = adUnitID;
		interstitial = new InterstitialAd(adUnitID);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Shows the interstitial when it is loaded; else loads a new one for next time.
	/// </summary>
	/// <returns><c>true</c>, if the interstitial was shown, <c>false</c> otherwise.</returns>
	public bool ShowInterstitial(){
		if(interstitial.IsLoaded()){
			interstitial.Show();
			return true;
		}
		RequestInterstitial(interstitialID);
		return false;
	}
}
