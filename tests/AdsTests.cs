/*
 * Checks the menu scene's ads object through the lines that the ad networks and analytics print.
 * It covers which networks start, which network each ShowAd slot shows and when a slot falls back,
 * how the banner loads and shows, the store-specific IDs and URLs, and whether Flurry or Google
 * Analytics receives screens and events. Most tests build the menu through Menu, which lets a test
 * change the ads object's fields before the first frame. They then call the object's methods and
 * search Output for the printed lines.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdsTests : Session {
	// The menu scene, its ads object's Inspector values changed before it wakes, then its first frame.
	static GPA Menu(Action<GPA> inspector = null){
		Scenes.Register();
		UnityEngine.SceneManagement.SceneManager.builders[0]();
		GPA gpa = Object.FindObjectOfType<GPA>();
		inspector?.Invoke(gpa);
		// One frame is enough for the start lines; RevMob's answers need the extra frame that
		// later tests run themselves.
		PlayerLoop.RunFrame(Host.FrameLength);
		return gpa;
	}

	[Fact]
	public void StartRequestsTheBannerAndStartsEveryNetworkAndTheAnalytics(){
		Menu();
		foreach(string line in new[]{ "AdMob: banner Banner loaded (gplay-admob-banner)", "AdMob: interstitial loaded (gplay-admob-interstitial)",
			"Chartboost: interstitial cached at Default (gplay-chartboost)", "Chartboost: more apps cached", "Heyzap: started ()",
			"UnityAds: started (gplay-unityads)", "RevMob: video loaded (gplay-revmob)", "AdColony: started", "Ogury: started",
			"LeadBolt: interstitial cached (gplay-leadbolt)", "Flurry: session started (gplay-flurry)" }){
			Assert.Contains(line, Output);
		}
	}

	[Fact]
	public void ASecondAdsObjectIsDestroyedAndInstanceStaysTheFirst(){
		Host.Start(0);
		GPA first = GPA.Instance;
		// Entering the game and going back rebuilds the menu scene, so a second ads object
		// appears; the wait lets the scene load finish.
		Feed("click Enter", "click Pause", "click Back", "wait 0.02");
		Assert.Same(first, GPA.Instance);
		Assert.Single(GameObject.all, g => g.GetComponent<GPA>() != null);
		// A single initialized line shows the second object never ran its own setup.
		Assert.Single(Output.Split('\n'), line => line == "GPA: Initialized.");
	}

	[Fact]
	public void HiddenAdsStartNothingAndShowNothing(){
		GPA gpa = Menu(g => g.isHideAds = true);
		gpa.ShowAd(0);
		gpa.ShowBanner();
		gpa.LogScreen("Title");
		// Every network's start line contains "started", so this one check covers all of them,
		// Flurry's session included.
		Assert.DoesNotContain("started", Output);
		Assert.DoesNotContain("shown", Output);
		Assert.DoesNotContain("Flurry", Output);
	}

	[Fact]
	public void AmazonPicksTheAmazonIDsAndStoreName(){
		GPA gpa = Menu(g => g.store = Store.Amazon);
		Assert.Equal("amazon", gpa.getCurrentStore);
		Assert.Contains("AdMob: banner Banner loaded (amazon-admob-banner)", Output);
		Assert.Contains("AdMob: interstitial loaded (amazon-admob-interstitial)", Output);
		Assert.Equal("http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier, gpa.getRateUsURL);
		// The more-apps URL is the rate URL with "&showAll=1" appended.
		Assert.Equal(gpa.getRateUsURL + "&showAll=1", gpa.getMoreFunURL);
	}

	[Theory]
	[InlineData(AD.AdMobInterstitial, "AdMob: interstitial shown (gplay-admob-interstitial)")]
	[InlineData(AD.Chartboost, "Chartboost: interstitial shown at Default (gplay-chartboost)")]
	[InlineData(AD.ChartboostMoreApps, "Chartboost: more apps shown at Default (gplay-chartboost)")]
	[InlineData(AD.LeadBoltInterstitial, "LeadBolt: interstitial shown (gplay-leadbolt)")]
	[InlineData(AD.Heyzap, "Heyzap: interstitial default shown (gplay-heyzap)")]
	[InlineData(AD.RevMobInterstitial, "RevMob: fullscreen shown (gplay-revmob)")]
	[InlineData(AD.RevMobVideo, "RevMob: video shown (gplay-revmob)")]
	[InlineData(AD.AdColonyVideo, "AdColony: video shown (gplay-adcolony-zone)")]
	[InlineData(AD.UnityAds, "UnityAds: ad shown (gplay-unityads)")]
	[InlineData(AD.Ogury, "Ogury: interstitial shown")]
	public void ShowAdShowsItsNetwork(AD network, string shown){
		GPA gpa = Menu(g => {
			g.gPlayHeyzapID = "gplay-heyzap";
			// A one-entry array makes slot 0 that network; the Heyzap ID is set so that the shown
			// line carries it.
			g.adsNetwork = new[]{ new AdsNetwork{ adNetwork = network } };
		});
		gpa.ShowAd(0);
		Assert.Contains(shown, Output);
	}

	[Fact]
	public void ANetworkWithNoAdFallsBackToItsOnFailNetworkAndOneWithAnAdDoesNot(){
		GPA gpa = Menu();
		gpa.ShowAd(0);
		Assert.Contains("AdMob: interstitial shown", Output);
		Assert.DoesNotContain("Chartboost: interstitial shown", Output);
		// Slot 1 is expected to take the fallback path: no Heyzap interstitial line, only the
		// UnityAds one.
		gpa.ShowAd(1);
		Assert.DoesNotContain("Heyzap: interstitial default shown", Output);
		Assert.Contains("UnityAds: ad shown (gplay-unityads)", Output);
	}

	[Fact]
	public void AnInvalidAdNumberOnlyLogs(){
		GPA gpa = Menu();
		// The length is one past the last valid slot, e.g. 3 for a three-entry array.
		gpa.ShowAd(gpa.adsNetwork.Length);
		Assert.Contains("GPA: Invalid AD number.", Output);
		Assert.DoesNotContain("shown", Output);
	}

	[Fact]
	public void TheBannerShowsAtItsPositionAndHides(){
		// With the start-time show turned off, the shown line checked below can only come from
		// ShowBanner.
		GPA gpa = Menu(g => g.showBannerOnStart = false);
		gpa.ShowBanner();
		Assert.Contains("AdMob: banner Banner shown at Bottom (gplay-admob-banner)", Output);
		gpa.HideBanner();
		Assert.Contains("AdMob: banner Banner hidden", Output);
	}

	[Theory]
	[InlineData(BannerType.BANNER, "Banner")]
	[InlineData(BannerType.IAB_BANNER, "IABBanner")]
	[InlineData(BannerType.LEADERBOARD, "Leaderboard")]
	[InlineData(BannerType.MEDIUM_RECTANGLE, "MediumRectangle")]
	[InlineData(BannerType.SMART_BANNER, "SmartBanner")]
	public void EachBannerTypeAsksForItsSize(BannerType type, string size){
		Menu(g => g.admobBannerType = type);
		Assert.Contains($"AdMob: banner {size} loaded", Output);
	}

	[Fact]
	public void AnalyticsGoesToFlurryTaggedWithTheStore(){
		GPA gpa = Menu();
		gpa.LogScreen("Title");
		gpa.LogEvent("Level", "Fence", "Reached", 5);
		Assert.Contains("Flurry: event Store: google:: Log: Title", Output);
		// The Flurry event line carries the category, label and value but not the "Reached"
		// action, and it is tagged with the store name.
		Assert.Contains("Flurry: event event platform=google, category=Level, label=Fence, value=5", Output);
		Assert.DoesNotContain("GoogleAnalytics: tracker", Output);
	}

	[Fact]
	public void AnalyticsGoesToGoogleAnalyticsWhenChosen(){
		GPA gpa = Menu(g => g.analytics = AnalyticsType.GoogleAnalytics);
		gpa.LogScreen("Title");
		gpa.LogEvent("Level", "Fence", "Reached", 5);
		Assert.Contains("GoogleAnalytics: tracker started (gplay-analytics)", Output);
		Assert.Contains("GoogleAnalytics: screen Store: google:: Log: Title", Output);
		Assert.Contains("GoogleAnalytics: event Level Fence Reached 5", Output);
		Assert.DoesNotContain("Flurry", Output);
	}

	[Fact]
	public void StoreFactsCountTheBannerAsAnAd(){
		GPA gpa = Menu();
		Assert.Equal("google", gpa.getCurrentStore);
		// The banner counts as one extra ad, so three networks would give 4.
		Assert.Equal(gpa.adsNetwork.Length + 1, gpa.getTotalAds);
	}

	[Fact]
	public void RevMobAnswersInTheNextFrameAndALoadedVideoShows(){
		GPA gpa = Menu();
		// RevMob's session and video answers arrive one frame after start, so a second frame runs
		// before checking them.
		PlayerLoop.RunFrame(Host.FrameLength);
		Assert.Contains("RevMob: Session started.", Output);
		Assert.Contains("RevMob: VideoLoaded.", Output);
		// Slot 2 is expected to be the RevMob video, shown because the video has loaded by now.
		gpa.ShowAd(2);
		Assert.Contains("Revmob: FullScreen Video Showed.", Output);
	}

	[Fact]
	public void AVideoNotCompletelyLoadedFallsBackToTheRevMobInterstitial(){
		// With the interstitial ID cleared, the fallback after the unfinished video reports that
		// it has no ad instead of showing one.
		Menu(g => g.gPlayRevmobInterstitialID = "");
		PlayerLoop.RunFrame(Host.FrameLength);
		Assert.Contains("RevMob: VideoNotCompletelyLoaded.", Output);
		Assert.Contains("RevMob: no fullscreen ad (no ID)", Output);
	}

	[Fact]
	public void OguryNotFoundAsksOguryAgain(){
		Menu();
		// WPresage was initialized during Menu's frame, so asking again finds an ad, prints the
		// shown line and calls OnAdClosed on the handler.
		new WHandlerImpl().OnAdNotFound();
		Assert.Contains("Ogury: interstitial shown", Output);
		Assert.Contains("Ogury: onAdClosed", Output);
	}
}
