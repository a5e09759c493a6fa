/*
 * Runs a 300-second countdown slider that is visible only while the static timerstart flag is set
 * and the LevelThreeMenuLoader on levelThreeGO is not paused. Start resets the flag to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	
	public Slider slider;
	float sliderTime = 300;
	public static bool timerstart;
	public GameObject levelThreeGO;
	
	void Start()
	{
		timerstart = false;
		slider.gameObject.SetActive (false);
	}
	
	void Update()
	{
		
		if (timerstart) {
			if(slider){
				if(levelThreeGO.GetComponent<LevelThreeMenuLoader>().paused == false)
				{
					slider.gameObject.SetActive(true);
				}
				else
				{
					slider.gameObject.SetActive(false);
				}
			}
		} else {
			slider.gameObject.SetActive(false);
		}
		
		
		
		if (timerstart) {
			if(slider){
				if(levelThreeGO.GetComponent<LevelThreeMenuLoader>().paused == false)
				{
					slider.gameObject.SetActive(true);
					// Time runs down only while unpaused. Once it reaches zero the slider is
					// hidden again every frame, right after being re-enabled.
					sliderTime -= Time.deltaTime;
					// 1/300 per second, so a slider at 1 empties in 300 s.
					slider.value -= (1 / 300f) * Time.deltaTime;
					if(sliderTime <= 0)
					{
						slider.gameObject.SetActive(false);				
					}
				}
			}else{
				slider.gameObject.SetActive (false);
			}
		}
	}
	
}
