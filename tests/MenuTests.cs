/*
 * Walks the menu screens that load in scene 0. It starts with the logo, which ends on a tap or by
 * itself, then reaches the main menu. From there it goes into the arcade level list, the challenge
 * difficulties, options, high scores and credits. Each test reaches its screen through the base
 * class's MainMenu and Choose helpers and then checks stored preferences, drawn names or the
 * loaded scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void LogoThenTapToPlayReachesTheMainMenu()
	{
		Start(0);
		Assert.True(Drawn("_logo17"));
		// A tap near the top middle of the 1920 by 1080 screen ends the logo.
		Tap(960, 100);
		Assert.False(Drawn("_logo17"));
		Choose("_play");
		Assert.True(Drawn("_arcade") && Drawn("_challenge") && Drawn("_high") && Drawn("_options"));
	}

	[Fact]
	public void LogoEndsByItselfAfterTwoSeconds()
	{
		Start(0);
		// 115 frames stay short of the logo's timeout and 125 pass it, which brackets the two
		// seconds.
		Run(115);
		Assert.True(Drawn("_logo17"));
		Run(10);
		Assert.True(Drawn("_play"));
	}

	[Fact]
	public void StartAppliesTheStoredSoundAndEscapeQuits()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Start(0);
		// A stored Sound of 1 means muted, so the volume starts at 0.
		Assert.Equal(0, AudioListener.volume);
		Host.Key(KeyCode.Escape);
		Assert.True(Host.Stopped);
	}

	[Fact]
	public void ArcadeListOpensUpToTheStoredLevelScrollsAndLoads()
	{
		// A stored level of 2 opens the first two entries and draws the third locked.
		PlayerPrefs.SetInt("Level", 2);
		MainMenu();
		Choose("_arcade");
		Assert.True(Drawn("_lvl2") && Drawn("_lvl3_locked"));
		// A tap near the right edge at mid-height loads nothing, and scene 0 stays.
		Tap(1800, 560);
		Run(10);
		Assert.Equal(0, Application.loadedLevel);
		float first = Where("_lvl1").x;
		// After the swipe, the first entry is drawn further left.
		Host.Swipe(1000, 560, 300);
		Run(5);
		Assert.True(Where("_lvl1").x < first);
		Press("_lvl2");
		Run(3);
		// Scene 4 holds level 1 in the race tests, so level 2 loads scene 5.
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ChallengeButtonsLoadEasyNormalAndHard()
	{
		string[] buttons = { "_easy", "_normal", "_hard" };
		for (int i = 0; i < 3; i++)
		{
			// Each difficulty starts from a fresh engine, since the previous iteration left scene
			// 1 or 2 loaded.
			Restart();
			MainMenu();
			Choose("_challenge");
			Press(buttons[i]);
			Run(3);
			Assert.Equal(i + 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void OptionsToggleSoundAndVibrationAndResetProgress()
	{
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("Crash", 3);
		MainMenu();
		Choose("_options");
		Press("_sound_on");
		// The sound-on button stores 1 and mutes, and sound-off stores 0 and restores full volume.
		Assert.Equal((1, 0f), (PlayerPrefs.GetInt("Sound"), AudioListener.volume));
		Press("_sound_off");
		Assert.Equal((0, 1f), (PlayerPrefs.GetInt("Sound"), AudioListener.volume));
		Choose("_vibro_on");
		Assert.Equal(1, PlayerPrefs.GetInt("Vibro"));
		Choose("_vibro_off");
		Assert.Equal(0, PlayerPrefs.GetInt("Vibro"));
		// The first reset is declined, so Level stays 5. Confirming sets Level back to 1 and
		// clears Crash.
		Choose("_reset");
		Choose("_no");
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Choose("_reset");
		Choose("_yes");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("Crash")));
		Assert.True(Drawn("_reseted"));
	}

	[Fact]
	public void HighScoresShowCrashesAndBestTimes()
	{
		PlayerPrefs.SetInt("Crash", 4);
		PlayerPrefs.SetFloat("Easy", 75.3f);
		MainMenu();
		Choose("_high");
		Assert.Equal("Arcade crashes : 4", GameObject.Find("Crashes").guiText.text);
		// 75.3 seconds prints as 00:01:15.3, and unset times print as zeros.
		Assert.Equal("Easy : 00:01:15.3", GameObject.Find("Easy").guiText.text);
		Assert.Equal("Normal : 00:00:00.0", GameObject.Find("Normal").guiText.text);
		Assert.Equal("Hardcore : 00:00:00.0", GameObject.Find("Hard").guiText.text);
	}

	[Fact]
	public void CreditsButtonsOpenTheirPages()
	{
		MainMenu();
		Choose("_credits");
		Press("_fb");
		Press("_twitter");
		Press("_mail");
		// Each button adds one url event, in the order pressed.
		Assert.Equal(new[] { "url https://www.facebook.com/pages/ExampleStudio/000000000000000", "url https://twitter.com/ExampleStudio",
			"url mailto:contact@studio.example" }, events.Where(e => e.StartsWith("url")));
	}
}
