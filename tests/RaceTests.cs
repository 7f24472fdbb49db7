/*
 * Plays scene 4 and checks the countdown, lane changes, crash, finish, pause, restart and quit
 * prompts, and the end scene. A few time scales serve as state markers: 0.98 during the countdown,
 * 0 while paused, and 1 in play. The base class's Crash and Finish wait for 0.99 and 0.97. Scene
 * loads are counted from the events list, so reloading a scene shows as a second event for it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	[Fact]
	public void CountdownThenGoThenTapsInTheLowerScreenChangeLanes()
	{
		Start(4);
		Assert.Equal(0.98f, Time.timeScale);
		Assert.True(Drawn("CountdownTexture3"));
		// 200 frames without a tap pass the countdown by themselves.
		Run(200);
		Assert.True(Drawn("_warp"));
		Assert.Equal(1f, Time.timeScale);
		// A tap in the lower left moves the ship one lane left, from 30 to 10.
		Tap(400, 900);
		Run(20);
		Assert.Equal(10f, Player.position.x);
		// A tap in the upper half changes nothing.
		Tap(1500, 100);
		Run(20);
		Assert.Equal(10f, Player.position.x);
		Tap(1500, 900);
		Run(20);
		Assert.Equal(30f, Player.position.x);
		Tap(1500, 900);
		Run(20);
		Assert.Equal(50f, Player.position.x);
	}

	[Fact]
	public void CrashShowsTheCrashScreenCountsVibratesAndATapRestarts()
	{
		Race(4);
		Crash();
		Run(2);
		Assert.True(Drawn("_crash"));
		// The crash counter goes from unset to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Crash"));
		Assert.Contains("vibrate", events);
		Assert.Contains("sound _crash", events);
		RunUntil(() => Drawn("_tap"));
		Tap(960, 900);
		Run(1);
		// Both the first load and the reload are counted.
		Assert.Equal(2, Count("scene 4"));
		Assert.Equal(0.98f, Time.timeScale);
	}

	[Fact]
	public void VibrationOffKeepsTheCrashStill()
	{
		// A stored Vibro of 1 turns vibration off.
		PlayerPrefs.SetInt("Vibro", 1);
		Race(4);
		Crash();
		Run(2);
		Assert.DoesNotContain("vibrate", events);
	}

	[Fact]
	public void FinishStoresTheNextLevelAndATapLoadsIt()
	{
		Race(4);
		Tap(400, 900);
		Finish();
		Run(2);
		// Finishing level 1 stores 2 as the level reached.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.True(Drawn("_finish"));
		RunUntil(() => Drawn("_tap_next"));
		Assert.Equal(3000f, Host.Objects.Where(g => g.name == "road3").Max(g => g.transform.position.z));
		Tap(960, 900);
		Run(2);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void PauseResumesWhereItStoppedAndFocusLossPauses()
	{
		Race(4);
		Run(30);
		Press("_pause");
		Assert.Equal(0f, Time.timeScale);
		float z = Player.position.z;
		// While paused the ship's z stays fixed, yet the camera is drawn away from x 30. Resuming
		// brings it back to within 0.01.
		Run(30);
		Assert.Equal(z, Player.position.z);
		Assert.NotEqual(30f, Camera.position.x);
		Press("_resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(30f, Camera.position.x, 0.01f);
		// Losing focus pauses the race as well.
		Host.Focus();
		Run(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drawn("_resume"));
	}

	[Fact]
	public void RestartPromptNoResumesYesReloads()
	{
		Race(4);
		Press("_restart");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drawn("_rewarp"));
		// The restart prompt pauses like the pause menu, including the camera shift.
		Run(30);
		Assert.NotEqual(30f, Camera.position.x);
		Press("_no");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(30f, Camera.position.x, 0.01f);
		Press("_restart");
		Press("_yes");
		Run(2);
		Assert.Equal(2, Count("scene 4"));
	}

	[Fact]
	public void QuitPromptNoStaysInThePauseMenu()
	{
		Race(4);
		Press("_pause");
		Choose("_quit");
		// The confirmation is drawn under another name that starts with _quit.
		Assert.Contains(Host.Drawn, d => d.name.StartsWith("_quit") && d.name != "_quit");
		Press("_no");
		Run(2);
		Assert.True(Drawn("_resume"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void EndScreenTapReturnsToTheMenu()
	{
		// Scene 14 is the end screen, and a tap anywhere returns to scene 0.
		Start(14);
		Assert.True(Drawn("_texture1"));
		Tap(960, 540);
		Run(2);
		Assert.Equal(0, Application.loadedLevel);
	}
}
