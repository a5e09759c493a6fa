// Stand-ins for the ad networks (Chartboost, AlternateAdCall and the "UnityAds" object), not their code:
// no ad is fetched or shown, each call prints what was asked.
using UnityEngine;

namespace ChartboostSDK {
	public enum CBLocation { Default }

	public static class Chartboost {
		internal static bool initialized;
		public static bool isInitialized() { return initialized; }
		public static void cacheInterstitial(CBLocation location) {
			initialized = true;
			Debug.Log("Chartboost: cache interstitial at " + location);
		}
		public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost: show interstitial at " + location); }
	}
}

public static class AlternateAdCall {
	public static void CallInterstitialAd(string placement) { Debug.Log("AlternateAdCall: interstitial at " + placement); }
}

public class UnityAds : MonoBehaviour {
	void ShowUnityVideo() { Debug.Log("UnityAds: video"); }
}
