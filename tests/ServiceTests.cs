/*
 * Checks the ad, promotion, achievement, analytics and music services. The ad counter must show an
 * interstitial when it reaches 4. A promotion window or a gift offer must turn ads off, and a
 * signed-in player must earn achievements. Each scene sends start, end and timing hits, and a
 * single music object must carry across race restarts. CrashAndRestart and QuitToMenu chain the
 * base helpers into these common paths.
 */
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ServiceTests : Play
{
	void CrashAndRestart()
	{
		Race(4);
		Crash();
		RunUntil(() => Drawn("_tap"));
		Tap(960, 900);
		Run(1);
	}

	void QuitToMenu()
	{
		Press("_pause");
		Choose("_quit");
		Press("_yes");
		// Three frames let the menu scene load.
		Run(3);
	}

	[Fact]
	public void EveryFourthCrashRestartShowsAnInterstitial()
	{
		// Each crash restart raises the counter by one. Reaching 3 shows nothing, and reaching 4
		// shows the interstitial.
		PlayerPrefs.SetInt("CrashAd", 2);
		CrashAndRestart();
		Assert.Equal(3, PlayerPrefs.GetInt("CrashAd"));
		Assert.DoesNotContain("interstitial shown", events);
		CrashAndRestart();
		Assert.Equal(4, PlayerPrefs.GetInt("CrashAd"));
		Assert.Contains("interstitial shown", events);
	}

	[Fact]
	public void AdsOffAsksForNoInterstitial()
	{
		PlayerPrefs.SetInt("AdsDisabled", 1);
		// With ads off, even the step to 4 shows nothing.
		PlayerPrefs.SetInt("CrashAd", 3);
		CrashAndRestart();
		Assert.DoesNotContain("interstitial shown", events);
	}

	[Fact]
	public void PromoWithinItsDatesAndAnOfferOfTheFeatureTurnAdsOff()
	{
		Host.Load(0);
		Promo promo = Script<Promo>("Camera");
		// A window from yesterday to tomorrow covers today. The fields are set before the first
		// frame runs.
		DateTime from = DateTime.Now.AddDays(-1), to = DateTime.Now.AddDays(1);
		(promo._day_start, promo._month_start, promo._year_start) = (from.Day, from.Month, from.Year);
		(promo._day_end, promo._month_end, promo._year_end) = (to.Day, to.Month, to.Year);
		Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("AdsDisabled"));
		Restart();
		Start(0);
		// With the scene's own dates, 200 frames leave ads on.
		Run(200);
		Assert.Equal(0, PlayerPrefs.GetInt("AdsDisabled"));
		Restart();
		Host.Load(0);
		// An offer listing the NO_ADS feature turns ads off.
		Script<Batching>("Camera")._offer = "{\"reference\": \"GIFT\", \"features\": [{\"reference\": \"NO_ADS\"}]}";
		Run(200);
		Assert.Equal(1, PlayerPrefs.GetInt("AdsDisabled"));
	}

	[Fact]
	public void SignedInPlayerEarnsAchievements()
	{
		PlayGamesPlatform.Activate();
		PlayerPrefs.SetInt("Auth", 1);
		PlayerPrefs.SetInt("Crash", 3);
		// The preset count of 3 lets this crash make a fourth. Scenes 8 and 14, the crash and the
		// finish each lead to some of the achievements checked below.
		Start(8);
		Start(14);
		Race(4);
		Crash();
		Race(4);
		Tap(400, 900);
		Finish();
		Run(60);
		foreach (int id in new[] { 26, 38, 6, 28 })
			Assert.Contains(events, e => e.StartsWith("achievement ACHIEVEMENT_" + id + "_ID +1"));
	}

	[Fact]
	public void NoAchievementsWithoutSignIn()
	{
		PlayGamesPlatform.Activate();
		Start(8);
		Start(14);
		Race(4);
		Crash();
		// Without a stored sign-in, no achievement is reported.
		Assert.DoesNotContain(events, e => e.StartsWith("achievement"));
	}

	[Fact]
	public void ScenesSendAppviewsAndTimingAndTheTotalOfALevel()
	{
		MainMenu();
		// Entering a scene sends its start hit, and leaving the menu sends its end hit and one
		// timing hit.
		Assert.Single(events, e => e.Contains("cd=Menu&sc=start"));
		Choose("_arcade");
		Press("_lvl1");
		Run(3);
		Assert.Single(events, e => e.Contains("cd=Menu&sc=end"));
		Assert.Single(events, e => e.Contains("t=timing") && e.Contains("utc=Menu&"));
		Assert.Single(events, e => e.Contains("cd=Level1&sc=start"));
		Tap(960, 900);
		Tap(960, 900);
		QuitToMenu();
		string total = Assert.Single(events, e => e.Contains("utc=Level1_Total"));
		// The level's total time must not be reported as zero.
		Assert.DoesNotContain("utt=0&", total);
	}

	[Fact]
	public void OneMusicPlaysAcrossRacesAndNoneInTheMenu()
	{
		CrashAndRestart();
		Run(2);
		// The restart leaves exactly one music object, and the menu leaves none.
		Assert.Single(Host.Objects, g => g.GetComponent<Music>());
		Tap(960, 900);
		Tap(960, 900);
		QuitToMenu();
		Assert.DoesNotContain(Host.Objects, g => g.GetComponent<Music>());
	}
}
