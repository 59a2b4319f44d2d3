using UnityEngine;

using GoogleMobileAds.Api;

using ChartboostSDK;

using System.Collections.Generic;

using UnityEngine.Advertisements;

using FlurryAnalytics;

using System;

public enum Store{Google, Amazon}
public enum AnalyticsType{FlurryAnalytics, GoogleAnalytics}
/// <summary>
///Update googleAnalytics tracking ID i.e. androidTrackingCode  and IOSTrackingCode
/// </summary>

/// <summary>
/// Call this function to show ads
/// ShowAd(0) is a primary ads
/// ShowAd(1) is a first fail ads
/// ShowAd(2) is a second fail ads etc
/// </summary>

/// <summary>
/// public enum for ads network that you want to use.
/// </summary>
public enum AD{
	None,AdMobInterstitial,Chartboost,ChartboostMoreApps,LeadBoltInterstitial, Heyzap, RevMobInterstitial,RevMobVideo,AdColonyVideo, UnityAds, Ogury
}


/// <summary>
/// Easy to use.
/// Support Google and Amazon Store.
/// init and show function in this class only
/// 
/// ***IMPORTANT***
/// If you want to show Banner on start then call always showBannerOnStart function on Start function not Awake
/// it will also support for revmobVideo and revmobInterstitial
/// </summary>
public class GPA : MonoBehaviour, IRevMobListener{
	
	private static GPA instance;
	public bool isLog;
	public Store store;
	public bool isHideAds;
	public AdPosition bannerPosition;	
	public bool showBannerOnStart = true;
	public BannerType admobBannerType = BannerType.SMART_BANNER;
	public AdsNetwork[] adsNetwork;	

	private string currentStore;

	[Header("Google Play AD IDs")]
	public string gPlayAdmobBannerID;
	public string gPlayAdmobInterstitialID;
	public string gPlayChartboostID;
	public string gPlayChartboostSignature;
	public string gPlayHeyzapID;
	public string gPlayUnityAdsID;
	public string gPlayRevmobInterstitialID;
	public string gPlayAdColonyAppID;
	public string gPlayAdColonyZoneID;
	public string gPlayLeadboltAppKey;
	
	[Header("Amazon AD IDs")]
	public string amazonAdmobBannerID;
	public string amazonAdmobInterstitialID;
	public string amazonChartboostID;
	public string amazonChartboostSignature;
	public string amazonHeyzapID;
	public string amazonUnityAdsID;
	public string amazonRevmobInterstitialID;
	public string amazonAdColonyAppID;
	public string amazonAdColonyZoneID;
	public string amazonLeadboltAppKey;
	
	[Header("iOS AD IDs")]
	public string iOSAdmobBannerID;
	public string iOSAdmobInterstitialID;
	public string iOSChartboostID;
	public string iOSChartboostSignature;
	public string iOSHeyzapID;
	public string iOSUnityAdsID;
	public string iOSRevmobInterstitialID;
	public string iOSAdColonyAppID;
	public string iOSAdColonyZoneID;
	public string iOSLeadboltAppKey;
		
	[Header("For iOS Only")]
	[Space(10)]
	public string iOSMoreFunURL;
	public string iOSRateUsURL;
	
	/// <summary>
	/// Choose you revmob ADs ID
	/// Select key based on store i.e. Google and Amazon / device type android or iOS
	/// </summary>
	public Dictionary<string, string> revmobInterstitialID;


	[Header("Google Analytics")]
	[Space(10)]
	public  string gPlayAnalyticsKey;
	public  string iOSAnalyticsKey;


	[Header("Flurry Analytics")]
	public AnalyticsType analytics;
	public string gPlayFlurryAppKey;
	public string iOSFlurryAppKey;

	//decide to initialize ads only one time
	private bool isInitialized;

	//local
	[HideInInspector]
	private string moreFunURL = string.Empty;
	[HideInInspector]
	private string moreFunMarketURL = string.Empty;
	[HideInInspector]
	private string rateUsURL = string.Empty;
	[HideInInspector]
	private string rateUsMarketURL = string.Empty;

	private string admobBannerID = string.Empty;
	private string admobInterstitialID = string.Empty;
	private string chartboostID = string.Empty;
	private string chartboostSignature = string.Empty;
	private string heyzapID = string.Empty;
	private string unityAdsID = string.Empty;

	private string adColonyAppID = string.Empty;
	private string adColonyZoneID = string.Empty;
	
	private string leadboltAppKey = string.Empty;
	
	private AdMob adMob = new AdMob ();	

	private bool initAdmobBanner;
	private bool initAdmobInterstitial;
	private bool initHeyzap;
	private bool initRevmob;
	private bool initLeadbolt;
	private bool initSuperSonic;

	private int currentAdNo;

	[HideInInspector]
	public GoogleAnalyticsV3 googleAnalytics;

	[HideInInspector]
	public Leadbolt leadbolt;

	// RevMob ad
	private RevMob revmob;
	private RevMobFullscreen revmobInterstitial;
	private RevMobFullscreen revmobVideo;

	private bool isRevMobLoaded;

	private WHandlerImpl handlerImpl;

	public static GPA Instance{
		get{
			if(instance == null){
				instance = FindObjectOfType<GPA>();
				if(instance && instance.gameObject){
					DontDestroyOnLoad(instance.gameObject);
				}
			}else{
				instance.initializeAds();
			}
			return instance;
		}
	}

	#region unity methods		
	void Awake(){
		googleAnalytics = (GoogleAnalyticsV3)FindObjectOfType(typeof(GoogleAnalyticsV3));
		leadbolt = (Leadbolt)FindObjectOfType(typeof(Leadbolt));
		
		if (googleAnalytics!=null) {
			if(isLog){
				Debug.Log ("GoogleAnalytics: Script Found.");
			}
		}else {
			if(isLog){
				Debug.Log ("GoogleAnalytics: Script Not Found.");		
			}
		} 
		
		if (leadbolt!=null) {
			if(isLog){
				Debug.Log ("LeadBolt: Script Found.");
			}
		}else {
			if(isLog){
				Debug.Log ("LeadBolt: Script Not Found.");		
			}
		} 
		
		
		if (instance == null) {
			instance = this;
			initializeAds();
			DontDestroyOnLoad (this);
		} else if (this != instance) {
			Destroy (gameObject);
		}
	}
	
	// Use this for initialization
	public void Start () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}	
	#endregion
	
	#region Local functions	
	void initializeAds(){
		if(!isHideAds && !isInitialized){
			if(isLog){
				Debug.Log ("GPA: Initialized.");
			}

			setAdIDs();
			
			if(showBannerOnStart){
				initializeAdmobBanner();
			}
			
			foreach(AdsNetwork ad in adsNetwork){
				initAds(ad.adNetwork);
				initAds(ad.onFail);
			}
			
			initAnalytics();
			
			isInitialized = true;
		}
	}

	void setAdIDs(){
		if(googleAnalytics != null){
			googleAnalytics.androidTrackingCode = gPlayAnalyticsKey;
			googleAnalytics.IOSTrackingCode = iOSAnalyticsKey;
		}
		
		//Check for which store we are sending ads
		if(store.Equals(Store.Amazon)){
			currentStore = "amazon";
				
			rateUsURL = "http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier;
			rateUsMarketURL = rateUsURL;
			moreFunURL = rateUsURL + "&showAll=1";
			moreFunMarketURL = moreFunURL;
			
			admobBannerID = amazonAdmobBannerID;
			admobInterstitialID = amazonAdmobInterstitialID;
			chartboostID = amazonChartboostID;
			chartboostSignature = amazonChartboostSignature;
			heyzapID = amazonHeyzapID;
			unityAdsID = amazonUnityAdsID;
			
			revmobInterstitialID = new Dictionary<string, string>{				
				{"Android",amazonRevmobInterstitialID},
			};
			
			adColonyAppID = amazonAdColonyAppID;
			adColonyZoneID = amazonAdColonyZoneID;	
			
			leadboltAppKey = amazonLeadboltAppKey;
		}else{
			currentStore = "google";
			
			admobBannerID = gPlayAdmobBannerID;
			admobInterstitialID = gPlayAdmobInterstitialID;
			chartboostID = gPlayChartboostID;
			chartboostSignature = gPlayChartboostSignature;
			heyzapID = gPlayHeyzapID;
			unityAdsID = gPlayUnityAdsID;
			
			revmobInterstitialID =  new Dictionary<string, string>{				
				{"Android",gPlayRevmobInterstitialID},
			};
			
			adColonyAppID = gPlayAdColonyAppID;
			adColonyZoneID = gPlayAdColonyZoneID;
			
			leadboltAppKey = gPlayLeadboltAppKey;
		}
		
		#if UNITY_IPHONE
		moreFunURL = iOSMoreFunURL;
		rateUsURL = iOSRateUsURL;
		admobBannerID = iOSAdmobBannerID;
		admobInterstitialID = iOSAdmobInterstitialID;
		chartboostID = iOSChartboostID;
		chartboostSignature = iOSChartboostSignature;
		heyzapID = iOSHeyzapID;
		unityAdsID = iOSUnityAdsID;
		
		revmobInterstitialID = new Dictionary<string, string>{
			{"IOS",iOSRevmobInterstitialID},
		};
		
		adColonyAppID = iOSAdColonyAppID;
		adColonyZoneID = iOSAdColonyZoneID;
		
		leadboltAppKey = iOSLeadboltAppKey;
		#endif
	}
	
	/// <summary>
	/// Initialize Analytics
	/// </summary>
	void initAnalytics(){
		switch(analytics){
		case AnalyticsType.FlurryAnalytics:
			#if UNITY_ANDROID
			FlurryAndroid.SetLogEnabled(true);
			Flurry.Instance.StartSession(iOSFlurryAppKey, gPlayFlurryAppKey);
			#elif UNITY_IPHONE
			Flurry.Instance.StartSession("YOUR_FLURRY_API_KEY");
			#endif	
			break;		
		case AnalyticsType.GoogleAnalytics:
			if(googleAnalytics != null){
				googleAnalytics.InitializeTracker();
			}else{
				if(isLog){
					Debug.Log("GoogleAnalytics: Script Not Found.");
				}
			}
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Loop through network
	/// Warning:Must initialize every ads
	/// </summary>
	/// <param name="ad">Ad.</param>
	void initAds(AD ad){
		switch (ad) {
		case AD.None:
			break;
		case AD.AdMobInterstitial:
			initializeAdmobInterstitial ();
			break;
		case AD.Chartboost:
			initializeChartboost ();
			cacheChartboost ();
			break;
		case AD.ChartboostMoreApps:
			initializeChartboost ();
			cacheChartboostMoreApps ();
			break;
		case AD.LeadBoltInterstitial:
			initializeLeadbolt();
			CacheLeadBoltInterstitial();
			break;
		case AD.Heyzap:
			initializeHeyzap();
			break;		
		case AD.RevMobInterstitial:
			initializeRevmobInterstitial();
			break;
		case AD.RevMobVideo:
			initializeRevmobVideo();
			break;
		case AD.AdColonyVideo:
			initializeAdColony();
			break;
		case AD.UnityAds:
			initializeUnityAds();
			break;
		case AD.Ogury:
			initializeOgury();
			break;
		}
	}
	
	/// <summary>
	/// Loop through network
	/// </summary>
	/// <param name="currentAd">Ad.</param>
	public bool showAdNetwork(AD currentAd)
	{
		bool isShowAd = true;
		
		switch (currentAd) {
		case AD.None:
			break;
		case AD.AdMobInterstitial:
			isShowAd = ShowAdmobInterstitial ();
			break;
		case AD.Chartboost:
			isShowAd = ShowChartboostInterstitial ();
			break;
		case AD.ChartboostMoreApps:
			isShowAd = ShowChartboostMoreApps ();
			break;
		case AD.LeadBoltInterstitial:
			isShowAd = ShowLeadBoltInterstitial();
			break;
		case AD.Heyzap:
			isShowAd = ShowHeyzapInterstitial();
			break;	
		case AD.RevMobInterstitial:
			isShowAd = ShowRevMobInterstitial();
			break;
		case AD.RevMobVideo:
			isShowAd = ShowRevMobVideo();
			break;
		case AD.AdColonyVideo:
			isShowAd = ShowAdColonyInterstitial();
			break;
		case AD.UnityAds:
			isShowAd = ShowUnityAds();
			break;
		case AD.Ogury:
			isShowAd = ShowOguryInterstitial();
			break;
		}

		return isShowAd;
	}
	#endregion
	
	#region public methods
	
	/// <summary>
	/// Gets the more fun URL.
	/// </summary>
	/// <value>The more fun URL.</value>
	public string getMoreFunURL {
		get {
			return moreFunURL;
		}
	}

	/// <summary>
	/// Gets the rate us URL.
	/// </summary>
	/// <value>The rate us URL.</value>
	public string getRateUsURL {
		get {
			return rateUsURL;
		}
	}
	
	/// <summary>
	/// Gets the name of the current store.
	/// </summary>
	/// <value>The name of the current store.</value>
	public string getCurrentStore {
		get {
			return currentStore;
		}
	}
	
	public void ShowAd(int AdNo){
		if (!isHideAds) {			
			if (adsNetwork.Length - 1 >= AdNo) {
				currentAdNo = AdNo;
				
				AdsNetwork ad = adsNetwork [AdNo];
				
				if (isLog) {
					Debug.Log ("ShowAd: " + ad.adNetwork);
				} 
				
				if (!showAdNetwork (ad.adNetwork)) {
					showOnFailAd (ad.adNetwork, ad.onFail);		
				} 		
			}else {
				if (isLog) {
					Debug.Log ("GPA: Invalid AD number.");
				} 
			}
		}		
	}
	
	public void ShowFailedAd(AD ad){
		if (isLog) {
			Debug.Log ("ShowAd: " + ad);
		} 
		
		if (!showAdNetwork (ad)) {
			showOnFailAd (ad, ad);		
		} 
	}

	private void showOnFailAd(AD currentAds, AD onFailAd){
		if(currentAds!=onFailAd){
			if(isLog){
				Debug.Log("ShowOnFailAd: "+onFailAd);
			}

			showAdNetwork(onFailAd);
		}else{
			showAdNetwork(currentAds);										
		}
	}
	
	/// <summary>
	/// Gets the total ads. +1 to match admob banner and adsNetwork ads.
	/// </summary>
	/// <value>The total ads.</value>
	public int getTotalAds {
		get {
			return adsNetwork.Length + 1;
		}
	}
	#endregion
	
	#region analytics
	
	/// <summary>
	/// Logs the screen.
	/// </summary>
	/// <param name="title">Title.</param>
	public void LogScreen(string title){
		if(!isHideAds){
			switch(analytics){
			case AnalyticsType.FlurryAnalytics:
				Flurry.Instance.LogEvent("Store: "+currentStore+":: Log: "+title);
				break;
			case AnalyticsType.GoogleAnalytics:
				if(googleAnalytics){
					googleAnalytics.LogScreen("Store: "+currentStore+":: Log: "+title);
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Logs the event.
	/// </summary>
	/// <param name="category">Category.</param>
	/// <param name="label">Label.</param>
	/// <param name="action">Action.</param>
	/// <param name="value">Value.</param>
	public void LogEvent(string category, string label, string action, long value){
		if(!isHideAds){
			switch(analytics){
			case AnalyticsType.FlurryAnalytics:
				Flurry.Instance.LogEvent("event", new Dictionary<string, string> {
					{"platform", currentStore},{"category", category},
					{"label", label},{"value", value.ToString()},
				});
				break;
			case AnalyticsType.GoogleAnalytics:
				if(googleAnalytics){
					googleAnalytics.LogEvent(category, label, action, value);
				}
				break;
			}
		}
	}
	#endregion
	
	#region admob methods	
	#region initialize	
	void initializeAdmobBanner(){
		if(!initAdmobBanner){
			switch(admobBannerType){
			case BannerType.BANNER:
				if(isLog){
					Debug.Log("Admob: Initialized Banner Type: Simple Banner.");				
				}
				adMob.RequestBanner(admobBannerID, AdSize.Banner, bannerPosition);			
				break;
			case BannerType.IAB_BANNER:
				if(isLog){
					Debug.Log("Admob: Initialized Banner Type: IAB Banner.");
				}
				adMob.RequestBanner(admobBannerID, AdSize.IABBanner, bannerPosition);			
				break;
			case BannerType.LEADERBOARD:
				if(isLog){
					Debug.Log("Admob: Initialized Banner Type: LeaderBorad Banner.");
				}
				adMob.RequestBanner(admobBannerID, AdSize.Leaderboard, bannerPosition);			
				break;
			case BannerType.MEDIUM_RECTANGLE:
				if(isLog){
					Debug.Log("Admob: Initialized Banner Type: MediumRectangle Banner.");				
				}
				adMob.RequestBanner(admobBannerID, AdSize.MediumRectangle, bannerPosition);			
				break;
			case BannerType.SMART_BANNER:
				if(isLog){
					Debug.Log("Admob: Initialized Banner Type: Smart Banner.");				
				}
				adMob.RequestBanner(admobBannerID, AdSize.SmartBanner, bannerPosition);			
				break;
			}
			
			initAdmobBanner = true;
		}
	}
	
	/// <summary>
	/// Hides the banner.
	/// </summary>
	public void HideBanner(){
		if(adMob != null && adMob.bannerView != null){
			adMob.bannerView.Hide();
		}
	}
	
	/// <summary>
	/// Shows banner
	/// </summary>
	public void ShowBanner(){
		if(!isHideAds){
			if(adMob != null){
				initializeAdmobBanner();
				adMob.bannerView.Show();
			}
		}
	}
	
	void initializeAdmobInterstitial(){
		if(!initAdmobInterstitial){
			if(isLog){
				Debug.Log("Admob: Interstitial Initialized.");
			}
			adMob.RequestInterstitial(admobInterstitialID);
			initAdmobInterstitial = true;
		}
	}
	
	bool ShowAdmobInterstitial(){
		initializeAdmobInterstitial();
		
		if(isLog){
			Debug.Log("Admob: Interstitial Showed.");
		}
		
		return adMob.ShowInterstitial();
	}
	#endregion
	#endregion
	
	#region chartboost methods	
	#region initialize		
	void initializeChartboost(){
		if(!ChartboostSDK.CBExternal.initialized){
			Chartboost.init(chartboostID, chartboostSignature);
			CBExternal.cacheInterstitial(CBLocation.Default);
			
			if(isLog){
				Debug.Log("Chartboost: Initialized ID: "+chartboostID);				
			}
		}
	}
	
	void cacheChartboost(){		
		if(!ChartboostSDK.CBExternal.initialized){
			CBExternal.init (chartboostID, chartboostSignature);
			if(isLog){
				Debug.Log("Chartboost: Cached ID: "+chartboostID);				
			}
		}
	}
	
	void cacheChartboostMoreApps(){
		if(!ChartboostSDK.CBExternal.initialized){
			CBExternal.init (chartboostID, chartboostSignature);
			if(isLog){
				Debug.Log("Chartboost: MoreApps Cached ID: "+chartboostID);				
			}
		}
		CBExternal.cacheMoreApps (CBLocation.Default);
	}
	
	#endregion
		
	/// <summary>
	/// Shows the chartboost interstitial.
	/// </summary>
	/// <returns><c>true</c>, if chartboost interstitial was shown, <c>false</c> otherwise.</returns>
	bool ShowChartboostInterstitial(){
		bool isShowAd = true;
		
		initializeChartboost();
		if(CBExternal.hasInterstitial(CBLocation.Default)){
			CBExternal.showInterstitial(CBLocation.Default);
			if(isLog){
				Debug.Log ("Chartboost: Interstitial Showed.");
			}
		}else{
			isShowAd = false;
			CBExternal.cacheInterstitial(CBLocation.Default);
			if(isLog){
				Debug.Log ("Chartboost: Interstitial not cached.");
			}
		}
		
		return isShowAd;
	}
	
	/// <summary>
	/// Shows the chartboost more apps.
	/// </summary>
	/// <returns><c>true</c>, if chartboost more apps was shown, <c>false</c> otherwise.</returns>
	bool ShowChartboostMoreApps(){
		bool isShowAd = true;
		
		initializeChartboost();
		if(CBExternal.hasMoreApps(CBLocation.Default)){
			CBExternal.showMoreApps(CBLocation.Default);
			if(isLog){
				Debug.Log ("Chartboost: MoreApps Showed.");
			}
		}else{
			isShowAd = false;
			CBExternal.cacheMoreApps(CBLocation.Default);
			if(isLog){
				Debug.Log ("Chartboost: MoreApps not cached.");
			}
		}
		
		return isShowAd;
	}
	#endregion
	
	#region heyzap methods
	#region initialize
	void initializeHeyzap(){
		if(!initHeyzap){
			if(isLog){
				Debug.Log("Heyzap: Initialized ID: "+heyzapID);
			}
			HeyzapAds.start (heyzapID, HeyzapAds.FLAG_NO_OPTIONS);
			initHeyzap = true;
		}
	}	
	#endregion
	bool ShowHeyzapInterstitial(){
		initializeHeyzap ();
		
		if(HZInterstitialAd.isAvailable("default")){
			if(isLog){
				Debug.Log ("Heyzap: Showed.");
			}
			HZInterstitialAd.show("default");
			return true;
		}else{
			if(isLog){
				Debug.Log ("Heyzap: Ad not Available.");
			}
			return false;
		}
	}
	#endregion
	
	#region unity ads
	
	void initializeUnityAds(){
		if(Advertisement.isSupported && !Advertisement.isInitialized){
			if(isLog){
				Debug.Log ("UnityAds: Initialized ID: "+unityAdsID);
			}
			Advertisement.allowPrecache = true;
			Advertisement.Initialize (unityAdsID);
		}else if(!Advertisement.isSupported){
			if(isLog){
				Debug.Log ("UnityAds: Advertisement not Supported.");
			}
		}
	}
	
	bool ShowUnityAds(){
		bool isShowAd = true;
		
		initializeUnityAds ();
		
		if(Advertisement.isSupported && Advertisement.isReady()){
			if(isLog){
				Debug.Log ("UnityAds: Showed.");
			}
			Advertisement.Show ();
		}else if(!Advertisement.isSupported){
			if(isLog){
				Debug.Log ("UnityAds: Advertisement not Supported.");
			}
			isShowAd = false;
		}else if(!Advertisement.isReady()){
			if(isLog){
				Debug.Log ("UnityAds: Advertisement not cached or Ready.");
			}
			isShowAd = false;
		}else{
			isShowAd = false;
		}
		
		return isShowAd;
	}
	
	#endregion
	
	#region adcolony
	
	void initializeAdColony(){
		string version = "1.0";
		AdColony.OnVideoFinished = OnAdColonyVideoFinished;
		AdColony.Configure ("version:" + version + ",store:" + currentStore, adColonyAppID, adColonyZoneID);
		if(isLog){
			Debug.Log("AdColony: Initialized ID: "+adColonyAppID+" ZoneID: "+adColonyZoneID);
		}
	}
	
	bool ShowAdColonyInterstitial()
	{
		if (AdColony.IsVideoAvailable(adColonyZoneID)) {
			if(isLog){
				Debug.Log("AdColony: Video Showed.");
			}
			AdColony.ShowVideoAd(adColonyZoneID);		
		} else {
			initializeAdColony();
			if(isLog){
				Debug.Log("AdColony: Video not Available.");
			}
			return false;
		}
		return true;
	}
	
	void OnAdColonyVideoFinished(bool ad_shown)
	{
		if(ad_shown){
			if(isLog){
				Debug.Log("AdColony: Video Finished.");
			}
		}
	}
	#endregion
	
	#region leadbolt

	void initializeLeadbolt(){
		if (!initLeadbolt && leadbolt != null) {
			try{
				if(isLog){
					Debug.Log ("LeadBolt: Initialized ID: "+leadboltAppKey);	
				}
				leadbolt.Init(leadboltAppKey);
				initLeadbolt=true;
			}catch(Exception e){
				if(isLog){
					Debug.Log ("LeadBolt: Initialized Exception: "+e.Message+" "+e.StackTrace);
				}
			}
		}else if(leadbolt == null && isLog){
			Debug.Log ("LeadBolt: Initialized Failed as LeadBolt Script not found.");
		}
	}

	bool CacheLeadBoltInterstitial(){
		bool caching = false;
		initializeLeadbolt ();
		if (leadbolt != null) {
			if(isLog){
				Debug.Log ("LeadBolt: Initialized cached.");
			}
			leadbolt.cacheInterstitialAd ();
			caching = true;
		}else if(leadbolt == null){
			if(isLog){
				Debug.Log ("LeadBolt: Cached Failed as LeadBolt Script not found.");
			}
			caching = false;
		}
		return caching;
	}

	bool ShowLeadBoltInterstitial(){
		bool isShowAd = false;
		initializeLeadbolt ();
		if (leadbolt != null) {
			isShowAd = leadbolt.showInterstitialAd();
			if(isShowAd){
				if(isLog){
					Debug.Log ("LeadBolt: Initialized showed.");
				}
			}else{
				if(isLog){
					Debug.Log ("LeadBolt: Interstitial not cached.");
				}
			}
		}else if(leadbolt == null){
			if(isLog){
				Debug.Log ("LeadBolt: Interstitial not Show as LeadBolt Script not found.");
			}
			isShowAd = false;
		}
		return isShowAd;		
	}	
	#endregion
	
	#region ogury
	
	void initializeOgury(){
		WPresage.Initialize();
		if(isLog){
			Debug.Log("Ogury: Initialized.");
		}
	}

	bool ShowOguryInterstitial(){
		handlerImpl = new WHandlerImpl ();
		WPresage.AdToServe("interstitial",handlerImpl);		
		if(isLog){
			Debug.Log("Ogury: Interstitial showed.");
		}
		return true;
	}

	#endregion
	
	#region Revmob
	
	void initializeRevmob()
	{
		if(!initRevmob){
			if(isLog){
				Debug.Log ("Revmob: Initialized ID: "+revmobInterstitialID);	
			}
			revmob = RevMob.Start (revmobInterstitialID, gameObject.name);
			initRevmob=true;
		}
	}
	
	void initializeRevmobInterstitial()
	{
		if(isLog){
			Debug.Log ("Revmob: Interstitial Initialized.");	
		}
		initializeRevmob();
		revmobInterstitial = revmob.CreateFullscreen ();
	}
	
	void initializeRevmobVideo()
	{
		if(isLog){
			Debug.Log ("Revmob: Video Initialized.");	
		}
		initializeRevmob();
		revmobVideo = revmob.CreateVideo ();
	}
	
	void initializeRevmobFullScreenVideo()
	{
		if(isLog){
			Debug.Log ("Revmob: FullScreen Video Initialized.");	
		}
		initializeRevmob();
		revmobVideo = revmob.CreateFullscreen ();
	}
	
	bool ShowRevMobInterstitial()
	{	
		initializeRevmobInterstitial();
		if(isLog){
			Debug.Log ("Revmob: Interstitial Showed.");
		}
		revmobInterstitial.Show();
		return true;
	}
	
	bool ShowRevMobVideo(){
		initializeRevmobVideo();
		if(isRevMobLoaded){
			if(isLog){
				Debug.Log ("Revmob: FullScreen Video Showed.");
			}
		}else{
			initializeRevmobVideo();
			if(isLog){
				Debug.Log ("Revmob: FullScreen Video not Loaded.");
			}
		}
		revmobVideo.ShowVideo();
		return true;
	}
	
	bool ShowRevMobFullScreenVideo()
	{	
		initializeRevmobFullScreenVideo();
		if(isRevMobLoaded){
			isRevMobLoaded=false;
			if(isLog){
				Debug.Log ("Revmob: FullScreen Video Showed.");
			}
		}else{
			initializeRevmobFullScreenVideo();
			if(isLog){
				Debug.Log ("Revmob: FullScreen Video not Loaded.");
			}
		}
		revmob.ShowFullscreen();
		return true;
	}
	
	public void SessionIsStarted(){
		if(isLog){
			Debug.Log ("RevMob: Session started.");
		}		
	}

	public void RewardedVideoLoaded(){
		if(isLog){
			Debug.Log ("RevMob: RewardedVideoLoaded.");
		}		
	}

	public void RewardedVideoNotCompletelyLoaded(){
		if(isLog){
			Debug.Log ("RevMob: RewardedVideoNotCompletelyLoaded.");
		}
	}

	public void RewardedVideoStarted(){
		if(isLog){
			Debug.Log ("RevMob: RewardedVideoStarted.");
		}
	}

	public void RewardedVideoFinished(){
		if(isLog){
			Debug.Log ("RevMob: RewardedVideoFinished.");
		}
	}

	public void RewardedVideoCompleted(){
		if(isLog){
			Debug.Log ("RevMob: RewardedVideoCompleted.");
		}
	}

	public void RewardedPreRollDisplayed(){
		if(isLog){
			Debug.Log ("RevMob: RewardedPreRollDisplayed.");
		}
	}

	public void VideoLoaded(){
		if(isLog){
			Debug.Log ("RevMob: VideoLoaded.");
		}
		isRevMobLoaded = true;		
	}

	public void VideoNotCompletelyLoaded(){
		if(isLog){
			Debug.Log ("RevMob: VideoNotCompletelyLoaded.");
		}
		GPA.Instance.ShowFailedAd(AD.RevMobInterstitial);		
	}

	public void VideoStarted(){
		if(isLog){
			Debug.Log ("RevMob: VideoStarted.");
		}
	}	

	public void VideoFinished(){
		if(isLog){
			Debug.Log ("RevMob: VideoFinished.");
		}
	}

	public void SessionNotStarted(string revMobAdType){
		if(isLog){
			Debug.Log ("RevMob: Session not started.");
		}
	}

	public void AdDidReceive(string revMobAdType){
		if(isLog){
			Debug.Log ("RevMob: Ad did receive.");
		}
	}

	public void AdDidFail(string revMobAdType){
		if(isLog){
			Debug.Log ("RevMob: Ad did fail.");
		}
	}

	public void AdDisplayed(string revMobAdType){
		if(isLog){
			Debug.Log ("RevMob: Ad displayed.");
		}
	}

	public void UserClickedInTheAd(string revMobAdType)
	{
		if(isLog){
			Debug.Log ("RevMob: Ad clicked.");
		}
	}

	public void UserClosedTheAd(string revMobAdType)
	{
		if(isLog){
			Debug.Log ("RevMob: Ad closed.");
		}
	}	
	
	public void InstallDidReceive(string message)
	{
		if(isLog){
			Debug.Log ("RevMob: Install received");
		}
	}
	
	public void InstallDidFail(string message)
	{
		if(isLog){
			Debug.Log ("RevMob: Install not received");
		}
	}
	
	public void EulaIsShown()
	{
		if(isLog){
			Debug.Log ("RevMob: Eula is displayed");
		}
	}
	
	public void EulaAccepted()
	{
		if(isLog){
			Debug.Log ("RevMob: Eula was accepted");
		}
	}
	
	public void EulaRejected()
	{
		if(isLog){
			Debug.Log ("RevMob: Eula was rejected");
		}
	}

	#endregion
}

public class WHandlerImpl : WPresage.IADHandler {

	public void OnAdNotFound(){
		Debug.Log ("Ogury: onAdNotFound");
		GPA.Instance.ShowFailedAd (AD.Ogury);
		
	}
	
	public void OnAdFound(){
		Debug.Log ("Ogury: onAdFound");
	}
	
	public void OnAdClosed(){
		Debug.Log ("Ogury: onAdClosed");
	}

}
