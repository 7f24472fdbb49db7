/*
 * Drives the timed challenge scenes through the shared test base and checks three things. Terrain
 * and obstacles must be laid well ahead of the ship, and the clock text must advance. A crash must
 * keep whichever time is better, the stored one or the new one, under the difficulty's own key.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ChallengeTests : Play
{
	[Fact]
	public void TerrainAndObstaclesAreLaidAheadAndTheTimerRuns()
	{
		Race(1);
		// 120 frames must show on the clock as two seconds and one tenth digit.
		Run(120);
		Assert.Equal(3, Host.Objects.Count(g => g.name.StartsWith("terrain")));
		Assert.True(Host.Objects.Where(g => g.GetComponent<Cube_Sound>()).Min(g => g.transform.position.z) > Player.position.z + 1000);
		Assert.True(Host.Objects.Where(g => g.GetComponent<Cube_Sound>()).Max(g => g.transform.position.z) > 80000);
		Assert.Matches(new Regex(@"^Time: 00 : 00 : 02\.\d$"), GameObject.Find("Score").guiText.text);
		// Moving the ship to z 2600 makes the terrain pieces step forward, so the furthest one
		// ends at 3000.
		Player.position = new Vector3(30, 0, 2600);
		Run(1);
		Assert.Equal(3000f, Host.Objects.Where(g => g.name.StartsWith("terrain")).Max(g => g.transform.position.z));
	}

	[Fact]
	public void CrashStoresABetterTimeShowingTheRecordBannerAndKeepsABetterStoredOne()
	{
		// A stored best of 1 second is beaten by any run long enough to show the record banner.
		PlayerPrefs.SetFloat("Normal", 1);
		Race(2);
		RunUntil(() => Drawn("_record"), 90);
		Crash();
		Run(1);
		float best = PlayerPrefs.GetFloat("Normal");
		Assert.True(best > 1);
		Restart();
		// A stored 1000 seconds is out of reach in one crash, so it stays and no banner appears.
		PlayerPrefs.SetFloat("Normal", 1000);
		Race(2);
		Crash();
		Run(1);
		Assert.Equal(1000, PlayerPrefs.GetFloat("Normal"));
		Assert.False(Drawn("_record"));
	}
}
