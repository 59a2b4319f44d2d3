// Stand-in for the Flurry Analytics SDK: no analytics service is reached; each session and event is printed.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace FlurryAnalytics {

	public class Flurry {
		public static Flurry Instance { get; } = new Flurry();

		public void StartSession(string iOSApiKey, string androidApiKey) => Debug.Log($"Flurry: session started ({androidApiKey})");

		public void LogEvent(string eventName) => Debug.Log($"Flurry: event {eventName}");

		public void LogEvent(string eventName, Dictionary<string, string> parameters){
			Debug.Log($"Flurry: event {eventName} {string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))}");
		}
	}

	public static class FlurryAndroid {
		public static void SetLogEnabled(bool enabled){
		}
	}
}
