// The start: builds the main menu, or with "level3" level three, as its scene would, then turns
// each typed line into a click or a wait.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	
	// Each of saved is a PlayerPrefs key, such as "Level2".
	public static Sceneloader Menu(params string[] saved)
	{
		// Boot wipes the scene, prefs and clock, so it must come before the saved keys are set, or
		// they would be cleared.
		Player.Boot();
		foreach (string key in saved) {
			PlayerPrefs.SetInt(key, 1);
		}
		new GameObject("UnityAds").AddComponent<UnityAds>();
		GameObject fade = new GameObject("Fade");
		fade.AddComponent<CanvasGroup>();
		fade.AddComponent<Fading>();
		Sceneloader menu = new GameObject("Menu").AddComponent<Sceneloader>();
		// Every public field of Sceneloader gets a new object named after the field; of the names
		// ending in "btn", only level1btn starts interactable.
		foreach (FieldInfo field in typeof(Sceneloader).GetFields()) {
			GameObject o = new GameObject(field.Name);
			if (field.Name.EndsWith("btn")) {
				o.AddComponent<Button>().interactable = field.Name == "level1btn";
			}
			field.SetValue(menu, o);
		}
		menu.AdsController.AddComponent<addsController>();
		// One frame of 1/64 s runs each Start and first Update before the caller looks.
		Player.Run(Time.deltaTime);
		return menu;
	}
	
	public static Timer LevelThree()
	{
		Player.Boot();
		Timer timer = new GameObject("Timer").AddComponent<Timer>();
		timer.slider = new GameObject("Slider").AddComponent<Slider>();
		timer.slider.value = 1;
		timer.levelThreeGO = new GameObject("LevelThree");
		timer.levelThreeGO.AddComponent<LevelThreeMenuLoader>();
		Player.Run(Time.deltaTime);
		return timer;
	}
	
	public static void Type(string line)
	{
		// Only the last branch uses the split: "Menu.LoadLevel3" sends LoadLevel3 to the active
		// object named Menu, and a missing object or a line with more dots does nothing.
		string[] call = line.Split('.');
		if (line.StartsWith("wait ")) {
			// Invariant culture keeps the dot as the decimal mark whatever the locale; "wait 0.5"
			// runs 32 frames.
			Player.Run(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
		} else if (line == "timerstart") {
			Timer.timerstart = true;
		} else if (line == "pause" || line == "resume") {
			GameObject.Find("LevelThree").GetComponent<LevelThreeMenuLoader>().paused = line == "pause";
		} else if (call.Length == 2) {
			GameObject.Find(call[0])?.SendMessage(call[1]);
		}
	}
	
	// What is on screen: the objects shown and the levels playable, or level three's slider.
	public static string Screen()
	{
		GameObject timer = GameObject.Find("Timer");
		// The Timer object exists only after LevelThree, as Boot clears whatever Menu built.
		if (timer) {
			Slider slider = timer.GetComponent<Timer>().slider;
			return "slider " + (slider.gameObject.activeSelf ? "shown" : "hidden") + ", value " + slider.value.ToString("0.000");
		}
		string shown = "", playable = "";
		// Buttons count as playable when interactable; other objects show only when active and
		// bare of components, so Menu, Fade and UnityAds are never listed.
		foreach (GameObject o in Player.scene) {
			Button button = o.GetComponent<Button>();
			if (button) {
				playable += button.interactable ? " " + o.name : "";
			} else if (o.activeSelf && !o.GetComponent<Component>()) {
				shown += " " + o.name;
			}
		}
		return "shown:" + shown + " | playable:" + playable + " | fade " + GameObject.Find("Fade").GetComponent<CanvasGroup>().alpha.ToString("0.00");
	}
	
	static void Main(string[] args)
	{
		// Any other arguments become saved keys, for example "Level2 Level3".
		if (args.Length > 0 && args[0] == "level3") {
			LevelThree();
		} else {
			Menu(args);
		}
		Console.WriteLine(Screen());
		for (string line; (line = Console.ReadLine()) != null; ) {
			Type(line.Trim());
			Console.WriteLine(Screen());
		}
	}
}
