// Stand-in for the Ogury (Presage) SDK: no ad service is reached. It has an ad exactly when it was
// initialized; each call prints what it did.
using UnityEngine;

public static class WPresage {
	public interface IADHandler {
		void OnAdNotFound();
		void OnAdFound();
		void OnAdClosed();
	}

	static bool initialized;

	public static void Initialize(){
		initialized = true;
		Debug.Log("Ogury: started");
	}

	public static void AdToServe(string type, IADHandler handler){
		if(!initialized){
			handler.OnAdNotFound();
			return;
		}
		Debug.Log($"Ogury: {type} shown");
		handler.OnAdFound();
		handler.OnAdClosed();
	}
}
