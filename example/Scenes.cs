// The example host's scenes, built in code where the engine would load a scene file.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code. Register puts Menu at build index 0 and Game at 1, and
/// SceneManager.LoadPending calls the builder after destroying every object that is not kept. Each
/// builder clears objects and then creates everything through Make, so the list also holds objects
/// that are later set inactive, which GameObject.Find cannot reach. Menu holds the Back receiver
/// and a configured GPA; Game wires GamePlay to the camera rig, two button canvases, a fence and a
/// follower.
/// </summary>
public static class Scenes {
	// The objects of the scene last built, inactive ones too.
	public static readonly List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// This must run before the frame that loads the first scene, because LoadPending indexes
	/// builders by build index and a missing key throws.
	/// </summary>
	public static void Register(){
		SceneManager.builders[0] = Menu;
		SceneManager.builders[1] = Game;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0){
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		// The position is set before SetParent, and SetParent keeps world position, so x, y and z
		// are world coordinates: the reticle at (0, 1.6, 0.5) under Head at (0, 1.6, 0) stores an
		// offset of (0, 0, 0.5).
		if(parent != null){
			made.transform.SetParent(parent.transform);
		}
		objects.Add(made);
		return made;
	}

	// A button with its image and a first child with an image, both empty.
	static GameObject Button(string name, GameObject parent, bool shown = true){
		GameObject button = Make(name, parent);
		foreach(GameObject holder in new[]{ button, Make(name + "Icon", button) }){
			Image image = holder.AddComponent<Image>();
			// Image's fill otherwise starts at 1; a false shown builds both images disabled, as
			// for Stop.
			image.fillAmount = 0;
			image.enabled = shown;
		}
		return button;
	}

	static void Menu(){
		objects.Clear();
		// Host.Receiver falls back on this Back when no active GamePlay exists.
		Make("Menu").AddComponent<Back>();
		Button("Enter", null);
		Button("Exit", null);

		GameObject ads = Make("Ads");
		ads.AddComponent<GoogleAnalyticsV3>();
		ads.AddComponent<Leadbolt>();
		GPA gpa = ads.AddComponent<GPA>();
		gpa.isLog = true;
		gpa.store = Store.Google;
		gpa.bannerPosition = AdPosition.Bottom;
		gpa.admobBannerType = BannerType.BANNER;
		gpa.gPlayAdmobBannerID = "gplay-admob-banner";
		gpa.gPlayAdmobInterstitialID = "gplay-admob-interstitial";
		gpa.gPlayChartboostID = "gplay-chartboost";
		gpa.gPlayChartboostSignature = "gplay-chartboost-signature";
		gpa.gPlayHeyzapID = "";
		gpa.gPlayUnityAdsID = "gplay-unityads";
		gpa.gPlayRevmobInterstitialID = "gplay-revmob";
		gpa.gPlayAdColonyAppID = "gplay-adcolony";
		gpa.gPlayAdColonyZoneID = "gplay-adcolony-zone";
		gpa.gPlayLeadboltAppKey = "gplay-leadbolt";
		gpa.amazonAdmobBannerID = "amazon-admob-banner";
		gpa.amazonAdmobInterstitialID = "amazon-admob-interstitial";
		gpa.gPlayAnalyticsKey = "gplay-analytics";
		gpa.gPlayFlurryAppKey = "gplay-flurry";
		gpa.adsNetwork = new[]{
			new AdsNetwork{ adNetwork = AD.AdMobInterstitial, onFail = AD.Chartboost },
			new AdsNetwork{ adNetwork = AD.Heyzap, onFail = AD.UnityAds },
			new AdsNetwork{ adNetwork = AD.RevMobVideo, onFail = AD.AdColonyVideo },
			new AdsNetwork{ adNetwork = AD.Ogury, onFail = AD.LeadBoltInterstitial },
			new AdsNetwork{ adNetwork = AD.ChartboostMoreApps, onFail = AD.RevMobInterstitial },
		};
	}

	static void Game(){
		objects.Clear();
		GameObject player = Make("Player");
		player.AddComponent<Cardboard>();
		GameObject head = Make("Head", player, 0, 1.6f, 0);
		head.tag = "MainCamera";
		head.AddComponent<Camera>();
		Make("CardboardReticle", head, 0, 1.6f, 0.5f).AddComponent<MeshRenderer>();

		GamePlay gamePlay = Make("GamePlay").AddComponent<GamePlay>();
		// The Cardboard on Player, not the Camera on Head, so Status prints Player's position.
		gamePlay.Camera = player.GetComponent<Cardboard>();
		AutoMotion motion = head.AddComponent<AutoMotion>();
		motion.speed = 1.5f;
		motion.gamePlay = gamePlay;

		gamePlay.SimpleCanvas = Make("SimpleCanvas");
		Button("Walk", gamePlay.SimpleCanvas);
		Button("Stop", gamePlay.SimpleCanvas, false);
		Button("Pause", gamePlay.SimpleCanvas);
		gamePlay.PauseDialogue = Make("PauseDialogue", gamePlay.SimpleCanvas);
		Button("Back", gamePlay.PauseDialogue);

		gamePlay.VrCanvas = Make("VrCanvas");
		gamePlay.vrButtons = Make("vrButtons", gamePlay.VrCanvas);
		Button("Walk", gamePlay.vrButtons);
		Button("Stop", gamePlay.vrButtons, false);
		Button("Pause", gamePlay.vrButtons);
		gamePlay.vrPausePanel = Make("vrPausePanel", gamePlay.VrCanvas);
		Button("Menu", gamePlay.vrPausePanel);
		Button("Play", gamePlay.vrPausePanel);
		// activeInHierarchy follows parents, so every button under these stays unfindable until
		// its canvas or panel is activated; with both canvases active, Find returns the
		// SimpleCanvas Walk, made first.
		foreach(GameObject hidden in new[]{ gamePlay.SimpleCanvas, gamePlay.PauseDialogue, gamePlay.VrCanvas, gamePlay.vrPausePanel }){
			hidden.SetActive(false);
		}

		// The box spans x from -5 to 5, y from 0 to 2 and z from 4.9 to 5.1, so a ray from Head at
		// yaw 0 enters it at distance 4.9.
		GameObject fence = Make("Fence", null, 0, 1, 5);
		fence.tag = "Fence";
		fence.AddComponent<BoxCollider>().size = new Vector3(10, 2, 0.2f);

		FollowPlayer follower = Make("Follower", null, 0, 20, 0).AddComponent<FollowPlayer>();
		follower.target = player;
		follower.trackHead = true;
		follower.CardboardHead = head;
	}
}
