/*
 * Sends interstitial ad requests with a location label, and asks the "UnityAds" object to show a
 * video.
 */
using UnityEngine;

public class addsController : MonoBehaviour {
	
	public void ShowAdmob()
	{
		AlternateAdCall.CallInterstitialAd ("LevelSelection");
	}
	
	public void CallChartboost()
	{
		AlternateAdCall.CallInterstitialAd ("MainMenu");
	}

	public void ShowUnity()
	{
		GameObject.Find ("UnityAds").SendMessage ("ShowUnityVideo");
	}
}
