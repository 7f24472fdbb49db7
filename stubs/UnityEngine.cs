// Stand-in for the engine (UnityEngine): not the engine and not rebuilt, a plain host that runs the
// game's scripts frame by frame as shared/ENGINE.md describes: objects and transforms, messages by
// name, coroutines, scenes and their loading, GUI recording with touch hit tests, plain box
// collisions. No rendering, no audio output, no physics engine, no network.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public Object() {}
		protected Object(string name) { objectName = name; }

		public virtual string name { get => objectName; set => objectName = value; }

		internal virtual bool Gone => destroyed;

		internal Object Clone() => (Object)MemberwiseClone();

		public static implicit operator bool(Object o) => o is not null && !o.Gone;

		public static void Destroy(Object o) { if (o is not null) Host.doomed.Add(o); }

		/// <summary>
		/// Casts the original to GameObject, so passing a component throws InvalidCastException
		/// here. Unity instead clones the component's whole object and returns the copied
		/// component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Host.Instantiate((GameObject)original, position, rotation);

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.Root.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, keep, asset;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) : base(name)
		{
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;
		internal bool InScene => !destroyed && !Root.asset;
		public bool activeInHierarchy => InScene && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponentsInChildren(Type type) => InChildren(type).ToArray();

		internal IEnumerable<Component> InChildren(Type type) =>
			components.Where(c => type.IsInstanceOfType(c))
				.Concat(transform.children.SelectMany(t => t.gameObject.InChildren(type)));

		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();

		public void SendMessage(string method)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Host.Call(b, method);
			if (!received) Host.Log("error SendMessage " + method + " has no receiver on " + name);
		}

		/// <summary>
		/// Matches the whole name only. Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) =>
			Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool Gone => destroyed || gameObject.destroyed;

		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.InChildren(typeof(T)).Cast<T>().ToArray();
		public void SendMessage(string method) => gameObject.SendMessage(method);

		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.GetComponent<Camera>();
		public GUIText guiText => gameObject.guiText;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);
	}

	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		/// <summary>Host-facing: the scene builders hang children on their parents; the world pose is kept.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
			rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>A box along the axes around the object's world position.</summary>
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component {}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame {}

	/// <summary>
	/// The engine's part that the scripts don't see: scenes, the frame loop, input, and what was drawn
	/// and what happened, for the example and the tests.
	/// </summary>
	public static class Host
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float until;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<Object> doomed = new HashSet<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static readonly List<string> events = new List<string>();
		static readonly List<(string kind, string name, Rect rect)> drawn = new List<(string, string, Rect)>();
		static readonly List<(Rect clip, Vector2 offset)> views = new List<(Rect, Vector2)>();
		internal static System.Random random = new System.Random();
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode[] keys = new KeyCode[0];
		internal static int level = -1, pending = -1, pendingFrame, frame;
		internal static AsyncOperation pendingAsync;
		internal static bool quitting;

		public static bool Stopped { get; private set; }
		public static string LevelName => level >= 0 ? scenes[level].name : "";
		public static IReadOnlyList<(string kind, string name, Rect rect)> Drawn => drawn;
		public static IEnumerable<GameObject> Objects => objects.Where(g => g.InScene);

		/// <summary>Starts the engine afresh: screen size, the PlayerPrefs file (null for none) and the random seed.</summary>
		public static void Reset(int width, int height, string prefsPath, int? seed)
		{
			objects.Clear(); doomed.Clear(); routines.Clear(); scenes.Clear(); touching.Clear();
			events.Clear(); drawn.Clear(); views.Clear();
			random = seed.HasValue ? new System.Random(seed.Value) : new System.Random();
			touches = new Touch[0]; keys = new KeyCode[0];
			level = -1; pending = -1; frame = 0; pendingAsync = null; quitting = false; Stopped = false;
			Screen.width = width; Screen.height = height;
			Time.timeScale = 1; Time.time = 0; Time.timeSinceLevelLoad = 0;
			AudioListener.volume = 1; RenderSettings.skybox = null; Application.targetFrameRate = -1;
			Social.Reset();
			PlayerPrefs.Open(prefsPath);
		}

		public static void Register(int index, string name, Action build) { scenes[index] = (name, build); }

		/// <summary>Loads a scene at once, as the engine loads the first one.</summary>
		public static void Load(int index) => Switch(index);

		/// <summary>A thing that happened (a sound, a URL, a hit): one line for the host to read.</summary>
		internal static void Log(string line) => events.Add(line);

		public static List<string> TakeEvents()
		{
			List<string> taken = new List<string>(events);
			events.Clear();
			return taken;
		}

		/// <summary>An object that is not in the scene, like a prefab: Instantiate puts copies of it into the scene.</summary>
		public static GameObject Asset(string name) => new GameObject(name) { asset = true };

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Step(new Touch[0], new KeyCode[0]);
		}

		/// <summary>A touch at GUI pixel x, y (origin top left): it begins in one frame and ends in the next.</summary>
		public static void Tap(float x, float y)
		{
			Vector2 p = new Vector2(x, Screen.height - y);
			Step(new[] { new Touch { phase = TouchPhase.Began, position = p } }, new KeyCode[0]);
			Step(new[] { new Touch { phase = TouchPhase.Ended, position = p } }, new KeyCode[0]);
		}

		/// <summary>A touch that begins at x, y, moves dx pixels sideways in the next frame and ends in the one after.</summary>
		public static void Swipe(float x, float y, float dx)
		{
			Vector2 p = new Vector2(x, Screen.height - y), q = new Vector2(x + dx, Screen.height - y);
			Step(new[] { new Touch { phase = TouchPhase.Began, position = p } }, new KeyCode[0]);
			Step(new[] { new Touch { phase = TouchPhase.Moved, position = q, deltaPosition = new Vector2(dx, 0) } }, new KeyCode[0]);
			Step(new[] { new Touch { phase = TouchPhase.Ended, position = q } }, new KeyCode[0]);
		}

		public static void Key(KeyCode key) => Step(new Touch[0], new[] { key });

		/// <summary>The game loses focus and gets it back.</summary>
		public static void Focus()
		{
			SendAll("OnApplicationFocus", false);
			SendAll("OnApplicationFocus", true);
		}

		public static void Quit()
		{
			if (Stopped) return;
			SendAll("OnApplicationQuit");
			Log("quit");
			Stopped = true;
		}

		static void Step(Touch[] frameTouches, KeyCode[] frameKeys)
		{
			if (Stopped) return;
			frame++;
			touches = frameTouches;
			keys = frameKeys;
			AwakeAll();
			foreach (MonoBehaviour b in Live())
			{
				if (b.started) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.started)) Call(b, "Update");
			Resume(false);
			Collide();
			drawn.Clear();
			foreach (MonoBehaviour b in Live().Where(b => b.started)) Call(b, "OnGUI");
			views.Clear();
			Resume(true);
			Sweep();
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			if (pending >= 0 && (pendingAsync == null || frame > pendingFrame))
			{
				if (pendingAsync != null) pendingAsync.isDone = true;
				Switch(pending);
			}
			touches = new Touch[0];
			keys = new KeyCode[0];
			if (quitting) Quit();
		}

		static List<MonoBehaviour> Live() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(b => b.enabled && !b.Gone).ToList();

		static void AwakeAll()
		{
			// Awake reaches behaviours on inactive objects too, because InScene ignores whether an
			// object is active. Unity calls Awake only once the object is active.
			foreach (MonoBehaviour b in objects.Where(g => g.InScene).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		static void SendAll(string method, params object[] args)
		{
			foreach (MonoBehaviour b in Live()) Call(b, method, args);
		}

		/// <summary>Calls a message by name on one behaviour, public or private; false when it has no such method.</summary>
		internal static bool Call(MonoBehaviour b, string method, params object[] args)
		{
			var key = (b.GetType(), method, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return false;
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine) StartRoutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Log("exception in " + b.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body, frame = frame };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.wait = r.body.Current;
			r.frame = frame;
			if (r.wait is WaitForSeconds w) r.until = Time.time + w.seconds;
			return true;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToList())
			{
				// A routine stops only when its owner is gone. Unity also stops an object's
				// coroutines when the object is deactivated, but here they keep running.
				if (r.owner.Gone) { routines.Remove(r); continue; }
				bool ready = endOfFrame
					? r.wait is WaitForEndOfFrame
					: r.wait is WaitForSeconds ? Time.time >= r.until
					: r.wait is AsyncOperation op ? op.isDone
					: !(r.wait is WaitForEndOfFrame) && r.frame < frame;
				if (ready && !Advance(r)) routines.Remove(r);
			}
		}

		static void Collide()
		{
			List<GameObject> boxes = objects.Where(g => g.activeInHierarchy && g.GetComponent<BoxCollider>() != null).ToList();
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			foreach (GameObject a in boxes.Where(g => g.GetComponent<Rigidbody>() != null))
				foreach (GameObject b in boxes)
				{
					if (a == b || !Overlap(a, b)) continue;
					var pair = objects.IndexOf(a) < objects.IndexOf(b) ? (a, b) : (b, a);
					// A pair that was already touching last frame is not reported again, and no
					// stay or exit message is sent. Unity also sends OnCollisionStay and
					// OnCollisionExit.
					if (!now.Add(pair) || touching.Contains(pair)) continue;
					Hit(a, b);
					Hit(b, a);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Overlap(GameObject a, GameObject b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			Vector3 s = a.GetComponent<BoxCollider>().size, t = b.GetComponent<BoxCollider>().size;
			// Boxes are aligned with the axes at the world position and ignore rotation and scale.
			// Unity's colliders turn and scale with the transform.
			return Math.Abs(p.x - q.x) < (s.x + t.x) / 2 && Math.Abs(p.y - q.y) < (s.y + t.y) / 2 && Math.Abs(p.z - q.z) < (s.z + t.z) / 2;
		}

		static void Hit(GameObject target, GameObject other)
		{
			// Only enabled behaviours receive OnCollisionEnter here. Unity sends collision
			// messages to disabled behaviours too.
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
				Call(b, "OnCollisionEnter", new Collision { gameObject = other });
		}

		static void Sweep()
		{
			foreach (Object o in doomed.ToList())
			{
				if (o is GameObject g) Remove(g);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
				else o.destroyed = true;
			}
			doomed.Clear();
		}

		static void Remove(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
			g.destroyed = true;
			g.transform.parent?.children.Remove(g.transform);
			objects.Remove(g);
		}

		static void Switch(int index)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Remove(g);
			routines.RemoveAll(r => r.owner.Gone);
			touching.Clear();
			drawn.Clear();
			pending = -1;
			pendingAsync = null;
			level = index;
			Time.timeSinceLevelLoad = 0;
			Log("scene " + index + " " + scenes[index].name);
			scenes[index].build();
			AwakeAll();
		}

		/// <summary>LoadLevel switches at the end of this frame; LoadLevelAsync at the end of the next one.</summary>
		internal static void RequestLoad(int index, AsyncOperation op)
		{
			if (pending < 0) pendingFrame = frame;
			pending = index;
			pendingAsync = op;
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<GameObject, GameObject> copies = new Dictionary<GameObject, GameObject>();
			GameObject copy = Copy(original, null, copies);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (GameObject to in copies.Values)
				foreach (Component c in to.components.Where(c => !(c is Transform)))
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							object v = f.GetValue(c);
							if (v is GameObject g && copies.ContainsKey(g)) f.SetValue(c, copies[g]);
							else if (v is Component k && copies.ContainsKey(k.gameObject))
								f.SetValue(c, copies[k.gameObject].components[k.gameObject.components.IndexOf(k)]);
						}
			AwakeAll();
			return copy;
		}

		static GameObject Copy(GameObject from, Transform parent, Dictionary<GameObject, GameObject> copies)
		{
			GameObject to = new GameObject(from.name) { tag = from.tag, activeSelf = from.activeSelf };
			copies[from] = to;
			to.transform.parentTransform = parent;
			parent?.children.Add(to.transform);
			to.transform.localPosition = from.transform.localPosition;
			to.transform.localRotation = from.transform.localRotation;
			foreach (Component c in from.components.Where(c => !(c is Transform)))
			{
				Component k = (Component)c.Clone();
				k.gameObject = to;
				if (k is MonoBehaviour m) { m.awoken = false; m.started = false; }
				to.components.Add(k);
			}
			foreach (Transform child in from.transform.children) Copy(child.gameObject, to.transform, copies);
			return to;
		}

		internal static void Draw(string kind, string name, Rect rect) => drawn.Add((kind, name, rect));

		internal static Rect InView(Rect r)
		{
			foreach (var v in views) { r.x += v.offset.x; r.y += v.offset.y; }
			return r;
		}

		internal static void PushView(Rect clip, Vector2 offset) => views.Add((InView(clip), offset));
		internal static void PopView() { if (views.Count > 0) views.RemoveAt(views.Count - 1); }

		/// <summary>True when a touch began this frame inside the rect (GUI coordinates) and inside every open view.</summary>
		internal static bool Pressed(Rect r)
		{
			foreach (Touch t in touches)
			{
				if (t.phase != TouchPhase.Began) continue;
				Vector2 p = new Vector2(t.position.x, Screen.height - t.position.y);
				if (r.Contains(p) && views.All(v => v.clip.Contains(p))) return true;
			}
			return false;
		}
	}
}
