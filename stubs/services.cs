// Stand-ins for the Google Analytics plug-in and the appnext ad SDK, not here: they log each call.
using UnityEngine;

public class GoogleAnalytics {
	public static GoogleAnalytics Client;

	public static void StartTracking() {
		Client = new GoogleAnalytics();
		Debug.Log("Analytics: tracking");
	}

	public void SendScreenHit(string screen) => Debug.Log("Analytics: screen " + screen);

	public void SendEventHit(string category, string action, string label, int value) =>
		Debug.Log($"Analytics: event {category}, {action}, {label}, {value}");
}

public class appnextAndroid {
	public static void hideMoreGames() => Debug.Log("appnext: hideMoreGames");
}
