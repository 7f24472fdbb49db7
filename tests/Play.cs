using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh on a 1920x1080 screen with a seeded random, and drives the scenes the example builds.</summary>
public abstract class Play
{
	protected readonly List<string> events = new List<string>();

	protected Play()
	{
		Host.Reset(1920, 1080, null, 7);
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

	protected void Tap(float x, float y)
	{
		Host.Tap(x, y);
		Collect();
	}

	protected void Collect() => events.AddRange(Host.TakeEvents());

	protected bool Drawn(string name) => Host.Drawn.Any(d => d.name == name);

	protected Rect Where(string name) => Host.Drawn.First(d => d.name == name).rect;

	/// <summary>Taps the middle of the button or texture drawn last frame under that name.</summary>
	protected void Press(string name)
	{
		Rect r = Where(name);
		Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>From the logo, a tap to play, to the main menu.</summary>
	protected void MainMenu()
	{
		Start(0);
		Tap(960, 100);
		Press("_play");
		Run(10);
	}

	/// <summary>Loads a race scene and taps twice: past the countdown, then past the go banner.</summary>
	protected void Race(int scene)
	{
		Start(scene);
		Tap(960, 900);
		Tap(960, 900);
	}

	protected static T Script<T>(string objectName) where T : Component => GameObject.Find(objectName).GetComponent<T>();
}
