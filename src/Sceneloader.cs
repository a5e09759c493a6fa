/*
 * Runs the main menu: it hides the menu panels, shows a Chartboost interstitial and then reveals
 * the main menu, while Awake separately keeps caching an interstitial until Chartboost reports it
 * is initialized. Level buttons unlock from PlayerPrefs keys. Every level load goes through
 * levelChange, which requests an ad through the object named "AdsController", fades out and then
 * loads the scene by build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Sceneloader : MonoBehaviour {
	public GameObject Loading;
	public GameObject MenuUI;
	public GameObject levelSelectUI;
	public GameObject backButton;
	public GameObject exitPanel;
	public GameObject textItems;
	public GameObject level1btn;
	public GameObject level2btn;
	public GameObject level3btn;
	public GameObject level4btn;
	public GameObject level5btn;
	public GameObject level6btn;
	public GameObject level7btn;
	public GameObject level8btn;
	public GameObject level9btn;
	public GameObject lockIcon1;
	public GameObject lockIcon2;
	public GameObject lockIcon3;
	public GameObject lockIcon4;
	public GameObject lockIcon5;
	public GameObject lockIcon6;
	public GameObject lockIcon7;
	public GameObject lockIcon8;
	public GameObject lockIcon9;
	
	private float fadeTime;
	public GameObject AdsController;
	
	private void Awake() {
		// The first call comes after 1.5 s, then one call each second until CacheCBAds cancels the
		// repeat.
		InvokeRepeating("CacheCBAds", 1.5f, 1f);
	}
	
	private void CacheCBAds()
	{
		// Caching is requested only while the SDK is not yet initialized. Once it is, CancelInvoke
		// with no arguments stops every Invoke on this behaviour, including this repeat.
		if (!ChartboostSDK.Chartboost.isInitialized()) {
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
			Debug.Log(" Invoke repeating chartboost! ");
		} else {
			CancelInvoke();
		}
	}
	
	void Start()
	{
		// This lookup by name overwrites the Inspector value, and LoadAdmob depends on it finding
		// an object.
		AdsController = GameObject.Find ("AdsController");
		MenuUI.SetActive(false);
		levelSelectUI.SetActive(false);
		backButton.SetActive(false);
		exitPanel.SetActive(false);
		textItems.SetActive(false);
		// The coroutine is started by its string name, so StopCoroutine("ShowChartboost") can stop
		// it.
		StartCoroutine("ShowChartboost");
		
	}
	
	public void LoadLevel1()
	{
		StartCoroutine(levelChange(1));
	}
	
	public void LoadLevel2()
	{
		StartCoroutine(levelChange(2));
	}
	
	public void LoadLevel3()
	{
		StartCoroutine(levelChange(3));
	}
	
	public void LoadLevel4()
	{
		StartCoroutine(levelChange(4));
	}
	
	public void LoadLevel5()
	{
		StartCoroutine(levelChange(5));
	}
	
	public void LoadLevel6()
	{
		StartCoroutine(levelChange(6));
	}
	
	public void LoadLevel7()
	{
		StartCoroutine(levelChange(7));
	}
	
	public void LoadLevel8()
	{
		StartCoroutine(levelChange(8));
	}
	
	public void LoadLevel9()
	{
		StartCoroutine(levelChange(9));
	}
	
	/// <summary>
	/// Passes build index 10, the same way as the other LoadLevel methods.
	/// </summary>
	public void LoadLevel10()
	{
		StartCoroutine(levelChange(10));
	}
	
	public void LevelSelect()
	{
		MenuUI.SetActive(false);
		backButton.SetActive(true);
		levelSelectUI.SetActive (true);
		level1btn.GetComponent<Button>().interactable = true;
		lockIcon1.SetActive(false);
		// Only the presence of a "LevelN" key matters, not its stored value. Buttons are only ever
		// enabled here, so any level without a key keeps the locked state set up in the scene.
		if (PlayerPrefs.HasKey("Level2")) {
			level2btn.GetComponent<Button>().interactable = true;
			lockIcon2.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level3")) {
			level3btn.GetComponent<Button>().interactable = true;
			lockIcon3.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level4")) {
			level4btn.GetComponent<Button>().interactable = true;
			lockIcon4.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level5")) {
			level5btn.GetComponent<Button>().interactable = true;
			lockIcon5.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level6")) {
			level6btn.GetComponent<Button>().interactable = true;
			lockIcon6.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level7")) {
			level7btn.GetComponent<Button>().interactable = true;
			lockIcon7.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level8")) {
			level8btn.GetComponent<Button>().interactable = true;
			lockIcon8.SetActive(false);
		}
		if (PlayerPrefs.HasKey("Level9")) {
			level9btn.GetComponent<Button>().interactable = true;
			lockIcon9.SetActive(false);
		}
	}
	
	public void backButtonClick()
	{
		MenuUI.SetActive(true);
		backButton.SetActive(false);
		levelSelectUI.SetActive(false);
	}
	
	public void ExitClick()
	{
		exitPanel.SetActive(true);
		MenuUI.SetActive(false);
	}
	
	public void exitConfirm()
	{
		Application.Quit ();
	}
	
	public void exitCancel()
	{
		// Restores the plain main menu whichever panel was open before.
		MenuUI.SetActive(true);
		levelSelectUI.SetActive(false);
		backButton.SetActive(false);
		exitPanel.SetActive(false);
	}
	
	IEnumerator levelChange(int levelIndex)
	{
		LoadAdmob ();

		// The return value of BeginFade is used as the wait time, so the scene switch comes only
		// after the fade finishes.
		fadeTime = GameObject.Find ("Fade").GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		// Loads by build index, so for example LoadLevel3 opens the scene at index 3.
		Application.LoadLevel (levelIndex);
	}
	
	//Adds Load Here
	void LoadAdmob()
	{

		AdsController.GetComponent<addsController>().ShowAdmob();

	}
	
	public void RateUs()
	{
		Application.OpenURL ("market://details?id=YOUR_APP_ID");
	}
	
	public void MoreApps()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	IEnumerator ShowChartboost()
	{
		Debug.Log ("Chartboost has been initialized? :" + ChartboostSDK.Chartboost.isInitialized ().ToString());
		// The interstitial shows 4 s after Start, and the menu appears 10 s after that, 14 s in
		// total.
		yield return new WaitForSeconds(4f);
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		yield return new WaitForSeconds(10f);
		Loading.SetActive(false);
		MenuUI.SetActive(true);
	}
}
