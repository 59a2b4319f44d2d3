// Stand-in for the RevMob SDK: no ad service is reached. It has ads exactly when it was started with a
// non-empty Android app ID. Each call prints what it did, and the listener, the GameObject named in
// Start, hears of it by SendMessage in the next frame, as from the native plug-in.
using System.Collections.Generic;
using UnityEngine;

public interface IRevMobListener {
	void SessionIsStarted();
	void SessionNotStarted(string revMobAdType);
	void VideoLoaded();
	void VideoNotCompletelyLoaded();
	void AdDisplayed(string revMobAdType);
	void AdDidFail(string revMobAdType);
}

public class RevMob {
	readonly string appId, listener;

	RevMob(string appId, string listener){
		this.appId = appId;
		this.listener = listener;
	}

	internal bool HasAds => !string.IsNullOrEmpty(appId);

	internal void Tell(string message, string adType = null){
		PlayerLoop.Post(() => GameObject.Find(listener)?.SendMessage(message, adType));
	}

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName){
		appIds.TryGetValue("Android", out string id);
		RevMob revmob = new RevMob(id, gameObjectName);
		Debug.Log(revmob.HasAds ? $"RevMob: session started ({id})" : "RevMob: no session (no ID)");
		revmob.Tell(revmob.HasAds ? "SessionIsStarted" : "SessionNotStarted", "session");
		return revmob;
	}

	public RevMobFullscreen CreateFullscreen() => new RevMobFullscreen(this, "fullscreen");

	public RevMobFullscreen CreateVideo(){
		Debug.Log(HasAds ? $"RevMob: video loaded ({appId})" : "RevMob: no video (no ID)");
		Tell(HasAds ? "VideoLoaded" : "VideoNotCompletelyLoaded");
		return new RevMobFullscreen(this, "video");
	}

	public void ShowFullscreen() => CreateFullscreen().Show();

	internal void Display(string adType){
		Debug.Log(HasAds ? $"RevMob: {adType} shown ({appId})" : $"RevMob: no {adType} ad (no ID)");
		Tell(HasAds ? "AdDisplayed" : "AdDidFail", adType);
	}
}

public class RevMobFullscreen {
	readonly RevMob revmob;
	readonly string adType;

	internal RevMobFullscreen(RevMob revmob, string adType){
		this.revmob = revmob;
		this.adType = adType;
	}

	public void Show() => revmob.Display(adType);

	public void ShowVideo() => revmob.Display(adType);
}
