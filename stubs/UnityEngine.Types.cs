// Stand-in for the engine (UnityEngine), continued: its values (vectors, rotations, rects), time,
// input, screen, application, PlayerPrefs, GUI and the asset placeholders. Sounds, URLs, vibration,
// WWW requests and log lines are written as event lines for the host; nothing is played or sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);
	}

	/// <summary>Rotations; Euler angles in degrees, applied in the order Z, X, Y, read back in 0 to 360.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		static Quaternion Axis(double degrees, double ax, double ay, double az)
		{
			double h = degrees * Math.PI / 360, s = Math.Sin(h);
			return new Quaternion((float)(ax * s), (float)(ay * s), (float)(az * s), (float)Math.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		public Vector3 eulerAngles
		{
			get
			{
				double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y), m12 = 2 * (y * z - w * x);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - w * y);
				double sx = Math.Max(-1, Math.Min(1, -m12));
				double ex = Math.Asin(sx), ey, ez;
				if (Math.Abs(sx) < 0.99999) { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
				else { ey = Math.Atan2(-m20, m00); ez = 0; }
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
			set { this = Euler(value); }
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			if (d < 0) d += 360;
			return Math.Abs(d - 360) < 1e-4 || Math.Abs(d) < 1e-4 ? 0 : (float)d;
		}

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
	}

	public static class Mathf
	{
		public static int Min(int a, int b) => Math.Min(a, b);
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Random
	{
		/// <summary>An int from min up to but not including max.</summary>
		public static int Range(int min, int max) => Host.random.Next(min, max);
	}

	/// <summary>A fixed 60 frames a second: deltaTime is 1/60 of the time scale.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Fixed in this stub: at time scale 0.5, every frame lasts 1/120. Unity measures each
		/// frame's real duration before scaling it.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	/// <summary>A touch in pixels, origin bottom left.</summary>
	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		public static int touchCount => Host.touches.Length;
		public static Touch GetTouch(int index) => Host.touches[index];
		public static Touch[] touches => (Touch[])Host.touches.Clone();
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public enum SystemLanguage { English, French, German, Italian, Japanese, Portuguese, Russian, Spanish, Unknown }

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel => Host.level;
		public static string loadedLevelName => Host.LevelName;
		public static bool isLoadingLevel => Host.pending >= 0;

		public static void LoadLevel(int index) => Host.RequestLoad(index, null);

		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation op = new AsyncOperation();
			Host.RequestLoad(index, op);
			return op;
		}

		public static void Quit() { Host.quitting = true; }

		public static void OpenURL(string url) => Host.Log("url " + url);

		public static SystemLanguage systemLanguage =>
			Enum.TryParse(CultureInfo.CurrentCulture.Parent.EnglishName, out SystemLanguage l) ? l : SystemLanguage.Unknown;
	}

	/// <summary>Keys in memory; Save writes them all to the file the host named, read back at the next start.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		internal static void Open(string file)
		{
			values.Clear();
			path = file;
			if (path == null || !File.Exists(path)) return;
			foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture) : (object)float.Parse(p[2], CultureInfo.InvariantCulture);
		}

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		/// <summary>
		/// Only this call writes the file. Unity also saves preferences when the application quits,
		/// but here Host.Quit leaves unsaved keys behind.
		/// </summary>
		public static void Save()
		{
			if (path != null)
				File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + string.Format(CultureInfo.InvariantCulture, "{0:R}", p.Value)));
		}
	}

	/// <summary>Records what each frame draws; a button is pressed by a touch that began this frame inside it.</summary>
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Host.Draw("texture", image?.name, Host.InView(position));

		/// <summary>
		/// Reports a press on the frame a touch begins inside the rect, whereas a Unity button
		/// reports its click when the press is released over it.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = Host.InView(position);
			Host.Draw("button", style?.name, r);
			return Host.Pressed(r);
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			scrollPosition.x = Math.Max(0, Math.Min(scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height));
			Host.PushView(position, new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y));
			return scrollPosition;
		}

		public static void EndScrollView() => Host.PopView();
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyle(string name) { this.name = name; }
		public static GUIStyle none { get; } = new GUIStyle("none");
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void PlayOneShot(AudioClip clip) => Host.Log("sound " + clip?.name);
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) : base(name) { this.length = length; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Texture : Object
	{
		public Texture(string name) : base(name) {}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Material(string name) : base(name) {}
	}

	public class Sprite : Object
	{
		public Sprite(string name) : base(name) {}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Resources
	{
		/// <summary>
		/// Does nothing in this stub, whereas Unity frees assets that are no longer referenced.
		/// </summary>
		public static void UnloadUnusedAssets() {}
	}

	public static class Handheld
	{
		public static void Vibrate() => Host.Log("vibrate");
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Derived from a SHA-1 hash of the machine name, so it is the same on every run on one
		/// machine.
		/// </summary>
		public static string deviceUniqueIdentifier =>
			Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
	}

	public static class Debug
	{
		/// <summary>
		/// Goes to the host's event lines as "log ...", not to a console.
		/// </summary>
		public static void Log(object message) => Host.Log("log " + message);
	}

	/// <summary>A web request: recorded as an event line, never sent.</summary>
	public class WWW
	{
		public WWW(string url) { Host.Log("www " + url); }
	}
}
