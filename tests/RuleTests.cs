/*
 * Checks rules that hold across scenes: the layout chosen by screen aspect, the lanes clamped at
 * 10 and 50, and the camera speed growing over time.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void AspectBucketsPickTheirLayout()
	{
		// The ratios 16:9, 16:10, 3:2 and 4:3 pick the layouts 17, 16, 15 and 13.
		foreach (var (width, height, layout) in new[] { (1920, 1080, "_logo17"), (1280, 800, "_logo16"), (960, 640, "_logo15"), (1024, 768, "_logo13") })
		{
			Restart(width, height);
			Start(0);
			Assert.True(Drawn(layout), layout);
		}
	}

	[Fact]
	public void LanesAreClampedAt10And50()
	{
		Race(4);
		// An x of 5 snaps to 10, and a further left tap keeps it there.
		Player.position = new Vector3(5, 0, 0);
		Run(1);
		Assert.Equal(10f, Player.position.x);
		Tap(400, 900);
		Run(5);
		Assert.Equal(10f, Player.position.x);
		Player.position = new Vector3(55, 0, 0);
		Run(1);
		Assert.Equal(50f, Player.position.x);
	}

	[Fact]
	public void CameraSpeedGrowsByOneStepASecond()
	{
		Race(4);
		Tap(400, 900);
		float Step()
		{
			float z = Camera.position.z;
			Run(1);
			return Camera.position.z - z;
		}
		float early = Step();
		// The second step comes 240 frames, or four seconds, after the first, so it must be larger
		// by 4 to one decimal place.
		Run(239);
		Assert.Equal(4f, Step() - early, 1);
	}
}
