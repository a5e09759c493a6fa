/*
 * Runs the menu and level three through Example, advances the clock with Player.Run, and compares
 * Player.log entries and Example.Screen text at set times. Every test begins with Example.Menu or
 * Example.LevelThree, whose Player.Boot clears what the previous test left, so each one starts
 * from an empty scene, log and clock.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests take turns on the stand-in's one scene.
public class Jobs {
	
	[Fact]
	public void MenuStartUp()
	{
		Sceneloader menu = Example.Menu();
		Assert.StartsWith("shown: Loading lockIcon1", Example.Screen());
		// Menu already ran one frame, and Run stops at the first frame past its end, so this lands
		// at 94/64, about 1.47 s; the next runs reach about 3.88 s and 13.98 s.
		Player.Run(1.45f);
		Assert.Single(Player.log);
		Player.Run(2.4f);
		Assert.Equal("Chartboost: cache interstitial at Default", Player.log[1]);
		Assert.Equal(3, Player.log.Count);
		Player.Run(10.1f);
		Assert.Equal("Chartboost: show interstitial at Default", Player.log[3]);
		Assert.False(menu.MenuUI.activeSelf);
		Player.Run(0.2f);
		Assert.Equal(4, Player.log.Count);
		Assert.StartsWith("shown: MenuUI lockIcon1", Example.Screen());
	}
	
	[Fact]
	public void LevelSelect()
	{
		Example.Menu("Level3", "Level9").LevelSelect();
		// Fade 0.98 is one frame of Fading toward clear: 1 − (1/64)/1 ≈ 0.984.
		Assert.Equal("shown: Loading levelSelectUI backButton lockIcon2 lockIcon4 lockIcon5 lockIcon6 lockIcon7 lockIcon8 | playable: level1btn level3btn level9btn | fade 0.98", Example.Screen());
	}
	
	[Fact]
	public void BackAndExit()
	{
		Sceneloader menu = Example.Menu();
		menu.LevelSelect();
		menu.backButtonClick();
		Assert.StartsWith("shown: Loading MenuUI lockIcon2", Example.Screen());
		menu.ExitClick();
		Assert.StartsWith("shown: Loading exitPanel lockIcon2", Example.Screen());
		menu.exitCancel();
		Assert.StartsWith("shown: Loading MenuUI lockIcon2", Example.Screen());
		Assert.Single(Player.log);
		menu.exitConfirm();
		Assert.Equal("Application.Quit", Player.log[1]);
	}
	
	[Fact]
	public void PlayALevel()
	{
		Example.Menu();
		Player.Run(2);
		Example.Type("Menu.LoadLevel3");
		// The expected 0.95 and then 1.00 fit alpha rising from 0 by 1/64 a frame over a
		// fadeSeconds of 1: 61 frames give about 0.953, and Mathf.Clamp01 holds it at 1 after
		// that.
		Player.Run(0.95f);
		Assert.Equal("AlternateAdCall: interstitial at LevelSelection", Player.log[^1]);
		Assert.EndsWith("fade 0.95", Example.Screen());
		Player.Run(0.1f);
		Assert.Equal("Application.LoadLevel 3", Player.log[^1]);
		Assert.EndsWith("fade 1.00", Example.Screen());
	}
	
	[Fact]
	public void RateUsAndMoreApps()
	{
		Sceneloader menu = Example.Menu();
		menu.RateUs();
		menu.MoreApps();
		Assert.Equal("Application.OpenURL market://details?id=YOUR_APP_ID", Player.log[1]);
		Assert.Equal("Application.OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Player.log[2]);
	}
	
	[Fact]
	public void AdCalls()
	{
		Example.Menu().AdsController.SendMessage("CallChartboost");
		GameObject.Find("AdsController").SendMessage("ShowUnity");
		// GetRange starts at 1 to skip the entry logged during start-up, before either call.
		Assert.Equal(new[] { "AlternateAdCall: interstitial at MainMenu", "UnityAds: video" }, Player.log.GetRange(1, 2));
	}
	
	[Fact]
	public void LevelTimer()
	{
		Example.LevelThree();
		Player.Run(1);
		Assert.Equal("slider hidden, value 1.000", Example.Screen());
		Example.Type("timerstart");
		Player.Run(3);
		Assert.Equal("slider shown, value 0.990", Example.Screen());
		Example.Type("pause");
		Player.Run(5);
		Assert.Equal("slider hidden, value 0.990", Example.Screen());
		Example.Type("resume");
		// With LevelThree's first frame, the clock reaches about 305.92 s here and 306.13 s after
		// the next run.
		Player.Run(296.9f);
		Assert.StartsWith("slider shown", Example.Screen());
		Player.Run(0.2f);
		Assert.StartsWith("slider hidden", Example.Screen());
	}
}
