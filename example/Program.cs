// The start: loads scene 0 in the engine stand-in, then reads typed commands (tap, swipe, wait,
// back, focus, quit) and prints what happened and what is on the screen after each one.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// The screen defaults to 1920 by 1080. An argument such as "1280x720" is split on 'x' into width
// 1280 and height 720. Anything other than two integer parts prints the usage line and exits with
// code 2.
int width = 1920, height = 1080;
if (args.Length > 0)
{
	string[] size = args[0].Split('x');
	if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height))
	{
		Console.WriteLine("usage: dotnet run --project example [-- WIDTHxHEIGHT]");
		return 2;
	}
}
// PlayerPrefs live in game.prefs in the working directory, so settings carry over between runs.
// The null seed makes each run's random choices differ.
Host.Reset(width, height, Path.Combine(Directory.GetCurrentDirectory(), "game.prefs"), null);
Scenes.Register();
Host.Load(0);
// Load builds the scene and runs Awake only. This one frame runs Start, Update and OnGUI, so the
// first print shows what the first screen drew.
Host.Frames(1);
Print();
string line;
while (!Host.Stopped && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Numbers are read with the invariant culture, and anything unreadable becomes NaN, which the
	// checks below reject; for wait, NaN >= 0 is false. "wait 2.7" runs 2 frames, because the cast
	// truncates.
	float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
	if (w.Length == 0) continue;
	if (w[0] == "tap" && n.Length == 2 && !n.Any(float.IsNaN)) Host.Tap(n[0], n[1]);
	else if (w[0] == "swipe" && n.Length == 3 && !n.Any(float.IsNaN)) Host.Swipe(n[0], n[1], n[2]);
	else if (w[0] == "wait" && n.Length == 1 && n[0] >= 0) Host.Frames((int)n[0]);
	else if (w[0] == "back" && n.Length == 0) Host.Key(KeyCode.Escape);
	else if (w[0] == "focus" && n.Length == 0) { Host.Focus(); Host.Frames(1); }
	else if (w[0] == "quit" && n.Length == 0) break;
	else { Console.WriteLine("cannot read: " + line + " (tap X Y, swipe X Y DX, wait N, back, focus, quit)"); continue; }
	Print();
}
// Quit sends OnApplicationQuit. Its events are printed here because the loop, which printed them
// before, has ended.
Host.Quit();
foreach (string e in Host.TakeEvents()) Console.WriteLine("  " + e);
return 0;

static void Print()
{
	foreach (string e in Host.TakeEvents()) Console.WriteLine("  " + e);
	// Drawn holds only the last frame's draws, because each frame clears it before OnGUI.
	foreach (var d in Host.Drawn) Console.WriteLine(d.kind + " " + d.name + " " + d.rect);
	foreach (GUIText t in Host.Objects.Select(g => g.guiText).Where(t => t && t.enabled))
		Console.WriteLine("text " + t.name + ": " + t.text);
	GameObject player = GameObject.Find("Player"), cam = GameObject.Find("Camera");
	Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[scene {0} {1} | time scale {2} | skybox {3} | Player {4} | Camera {5}]",
		Application.loadedLevel, Application.loadedLevelName, Time.timeScale, RenderSettings.skybox ? RenderSettings.skybox.name : "none",
		player ? player.transform.position.ToString() : "-", cam ? cam.transform.position.ToString() : "-"));
}
