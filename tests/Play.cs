using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh with a seeded random, and drives the scenes the example builds.</summary>
public abstract class Play
{
	protected readonly List<string> events = new List<string>();

	protected Play() => Restart();

	protected void Restart(int width = 1920, int height = 1080)
	{
		Host.Reset(width, height, null, 7);
		Scenes.Register();
	}

	protected void Start(int scene)
	{
		Host.Load(scene);
		Run(1);
	}

	protected void Run(int frames)
	{
		Host.Frames(frames);
		Collect();
	}

	protected void RunUntil(Func<bool> done, int most = 2000)
	{
		for (int i = 0; i < most && !done(); i++) Run(1);
		Assert.True(done(), "not reached in " + most + " frames");
	}

	protected void Tap(float x, float y)
	{
		Host.Tap(x, y);
		Collect();
	}

	protected void Collect() => events.AddRange(Host.TakeEvents());

	protected static bool Drawn(string name) => Host.Drawn.Any(d => d.name == name);

	protected static Rect Where(string name) => Host.Drawn.First(d => d.name == name).rect;

	/// <summary>Taps the middle of the button or texture drawn last frame under that name.</summary>
	protected void Press(string name)
	{
		Rect r = Where(name);
		Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>Presses a button that waits for its click sound, and waits for it.</summary>
	protected void Choose(string name)
	{
		Press(name);
		Run(10);
	}

	/// <summary>From the logo, a tap to play, to the main menu.</summary>
	protected void MainMenu()
	{
		Start(0);
		Tap(960, 100);
		Choose("_play");
	}

	/// <summary>Loads a race scene and taps twice in the middle: past the countdown, then past the go banner.</summary>
	protected void Race(int scene)
	{
		Start(scene);
		Tap(960, 900);
		Tap(960, 900);
	}

	protected void Crash() => RunUntil(() => Time.timeScale == 0.99f);

	protected void Finish() => RunUntil(() => Time.timeScale == 0.97f);

	protected static Transform Player => GameObject.Find("Player").transform;

	protected static Transform Camera => GameObject.Find("Camera").transform;

	protected static T Script<T>(string objectName) where T : Component => GameObject.Find(objectName).GetComponent<T>();

	protected int Count(string prefix) => events.Count(e => e.StartsWith(prefix));
}
