/*
 * Checks how obstacles move as the ship nears them. In the arcade scene each obstacle slides to
 * its own lane once the ship gets close enough. In the challenge scene the cube pairs open or
 * close, and the random mover picks a lane. Objects far behind the camera are removed. Approach
 * places the ship a set distance short of an obstacle, and Child reads a child's world position.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObstacleTests : Play
{
	/// <summary>Puts the ship that far short of the obstacle and lets the frames run.</summary>
	void Approach(GameObject obstacle, float distance, int frames)
	{
		// The ship is kept in the middle lane at x 30, and only its z is set.
		Player.position = new Vector3(30, 0, obstacle.transform.position.z - distance);
		Run(frames);
	}

	/// <summary>
	/// Returns the world position of the first transform with that name anywhere under the
	/// obstacle.
	/// </summary>
	static Vector3 Child(GameObject obstacle, string name) =>
		obstacle.GetComponentsInChildren(typeof(Transform)).First(t => t.name == name).transform.position;

	[Fact]
	public void ArcadeMovesStartWithinTheirDistanceAndStopInTheirLane()
	{
		Start(7);
		// Scene 7 spaces its six obstacles 400 apart, from z 800 to 2800.
		GameObject[] o = Enumerable.Range(0, 6).Select(k => GameObject.Find("obstacle" + k)).ToArray();
		Assert.Equal(new[] { 800f, 1200, 1600, 2000, 2400, 2800 }, o.Select(g => g.transform.position.z));
		Assert.Contains(GameObject.Find("just_cube").transform.rotation.eulerAngles.z, new[] { 0f, 90, 180, 270 });
		// Obstacles 0 and 4 start and end in the same lane, so the loop skips them.
		float[] from = { 30, 10, 30, 50, 50, 30 }, to = { 30, 30, 50, 30, 50, 10 };
		foreach (int k in new[] { 1, 2, 3, 5 })
		{
			// At 600 units away the obstacle has not moved yet. From 500 units away, 50 frames
			// later, it sits in its target lane.
			Approach(o[k], 600, 30);
			Assert.Equal(from[k], o[k].transform.position.x);
			Approach(o[k], 500, 50);
			Assert.Equal(to[k], o[k].transform.position.x);
		}
	}

	[Fact]
	public void ChallengeMovesOpenOrCloseTheirLanes()
	{
		Start(1);
		// One frame lets the scene lay out its obstacles before they are searched.
		Run(1);
		GameObject Find(Type move) => Host.Objects.First(g => g.GetComponent(move) && g.transform.position.z > 1000);
		GameObject center = Find(typeof(Move_Center)), upLeft = Find(typeof(Move_Up_Left)), upRight = Find(typeof(Move_Up_Right));
		GameObject random = Find(typeof(Move_Random)), left = Find(typeof(Move_Left));
		// The lane is read before moving, since from 30 it goes to 10 or 50, and from a side lane
		// to 30.
		float lane = random.transform.position.x;
		Approach(upRight, 350, 30);
		Assert.Equal((0f, -18f), (Child(upRight, "cube1").y, Child(upRight, "cube2").y));
		Approach(upRight, 250, 30);
		// Between 350 and 250 units away the cubes have moved from 0 and -18 to 10 and -28.
		Assert.Equal((10f, -28f), (Child(upRight, "cube1").y, Child(upRight, "cube2").y));
		Approach(center, 400, 30);
		Assert.Contains((Child(center, "cube1").x, Child(center, "cube2").x), new[] { (30f, 50f), (10f, 30f) });
		Approach(upLeft, 400, 30);
		Assert.Equal((-10f, 28f), (Child(upLeft, "cube1").y, Child(upLeft, "cube2").y));
		Approach(random, 400, 40);
		Assert.Contains(random.transform.position.x, lane == 30 ? new[] { 10f, 50 } : new[] { 30f });
		Approach(left, 500, 40);
		Assert.Equal(10f, left.transform.position.x);
	}

	[Fact]
	public void WhatFallsFarBehindTheCameraIsRemoved()
	{
		Start(4);
		// With the camera at z 2350, obstacle0 lies far enough behind to be removed, while
		// obstacle1 does not.
		Camera.position = new Vector3(30, 5, 2350);
		Run(2);
		Assert.False(GameObject.Find("obstacle0"));
		Assert.True(GameObject.Find("obstacle1"));
	}
}
