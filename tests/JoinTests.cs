/*
 * Covers leaving a race or the menu, with or without the interstitial ad, and the sign-in answer
 * stored at start. It also covers the best times reported to the leaderboards.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class JoinTests : Play
{
	[Fact]
	public void ClosedInterstitialReachesTheLevelScreen()
	{
		Race(4);
		Press("_pause");
		Press("_quit");
		// These ten frames let the quit button's click sound finish before the confirmation is
		// pressed.
		Run(10);
		Press("_yes");
		Run(2);
		Assert.Contains("interstitial shown", events);
		Assert.DoesNotContain(events, e => e.StartsWith("error"));
		// Scene 0 holds the logo and menus.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MenuCloseQuitsAfterTheInterstitial()
	{
		MainMenu();
		Press("_close");
		Run(1);
		Assert.Contains("interstitial shown", events);
		Assert.True(Host.Stopped);
	}

	[Fact]
	public void MenuCloseWithAdsOffQuitsAtOnce()
	{
		PlayerPrefs.SetInt("AdsDisabled", 1);
		MainMenu();
		Press("_close");
		Run(1);
		Assert.DoesNotContain("interstitial shown", events);
		Assert.True(Host.Stopped);
	}

	[Fact]
	public void StartSignsInUnlessRefusedAndStoresTheAnswer()
	{
		// With no stored answer, the start scene asks to sign in, and acceptance stores 1.
		Start(0);
		Assert.Equal(1, PlayerPrefs.GetInt("Auth"));
		Restart();
		PlayerPrefs.SetInt("Auth", 1);
		Start(0);
		// The events list is kept across Restart, so the count of 2 includes the first start's
		// acceptance.
		Assert.Equal(2, Count("sign-in accepted"));
		Restart();
		// A refused sign-in stores 2 instead.
		LocalUser.Answer = false;
		Start(0);
		Assert.Equal(2, PlayerPrefs.GetInt("Auth"));
	}

	[Fact]
	public void MenuReportsStoredBestTimes()
	{
		PlayerPrefs.SetInt("Auth", 1);
		PlayerPrefs.SetFloat("Easy", 75.3f);
		Start(0);
		// 75.3 seconds is reported in milliseconds as 75300, and the unset hard key reports 0.
		Assert.Contains("score LEADERBOARD_EASY_ID 75300", events);
		Assert.Contains("score LEADERBOARD_HARD_ID 0", events);
	}
}
