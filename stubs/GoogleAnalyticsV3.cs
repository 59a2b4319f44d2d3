// Stand-in for Google Analytics' Unity tracker: no analytics service is reached; each hit is printed.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public string androidTrackingCode, IOSTrackingCode;

	public void InitializeTracker() => Debug.Log($"GoogleAnalytics: tracker started ({androidTrackingCode})");

	public void LogScreen(string title) => Debug.Log($"GoogleAnalytics: screen {title}");

	public void LogEvent(string category, string label, string action, long value){
		Debug.Log($"GoogleAnalytics: event {category} {label} {action} {value}");
	}
}
