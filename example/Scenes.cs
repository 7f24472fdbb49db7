// The engine's part that scene files would do (shared/SCENES.md): one builder per build index,
// making just the objects that the scripts look up by name or are attached to. Every empty
// Texture, GUIStyle, AudioClip, Material and Sprite field gets a blank placeholder named after it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The array index is the build index that Register uses: 0 is the menu, 1 to 3 the challenge
	/// difficulties, 4 to 13 arcade levels 1 to 10, and 14 the final scene.
	/// </summary>
	public static readonly string[] Names = { "Menu", "Easy", "Normal", "Hard", "Level1", "Level2", "Level3", "Level4",
		"Level5", "Level6", "Level7", "Level8", "Level9", "Level10", "Final" };

	/// <summary>A cube is big enough to hit a ship in its lane and at its height, not one a lane or a move away.</summary>
	public const float Cube = 18;

	/// <summary>Arcade obstacle k takes pattern k % 6: its lane and the move that has somewhere to go from there.</summary>
	static readonly (float lane, Type move)[] Pattern = { (30, null), (10, typeof(Move_From_Left)), (30, typeof(Move_Right)),
		(50, typeof(Move_From_Right)), (50, null), (30, typeof(Move_Left)) };

	public static void Register()
	{
		for (int i = 0; i < Names.Length; i++)
		{
			// Copies the counter so each scene's lambda keeps its own index. All closures share a
			// for loop's variable, which would read 15 by the time they run.
			int index = i;
			Host.Register(index, Names[index], () =>
			{
				// Index 4 gives Arcade(1) and index 13 gives Arcade(10).
				if (index == 0) Menu();
				else if (index <= 3) Challenge(index);
				else if (index <= 13) Arcade(index - 3);
				else Final();
				// Runs after the builder, so every field the builder left null gets its
				// placeholder.
				Placeholders();
			});
		}
	}

	static void Menu()
	{
		GameObject cam = new GameObject("Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Menu>();
		cam.AddComponent<Menu_Settings>();
		cam.AddComponent<AdMob>();
		cam.AddComponent<SocialsActivate>();
		cam.AddComponent<SocialAchivments>();
		cam.AddComponent<ScoreSubmit>();
		Promo promo = cam.AddComponent<Promo>();
		promo._day_start = 1; promo._month_start = 6; promo._year_start = 2015;
		promo._day_end = 30; promo._month_end = 6; promo._year_end = 2015;
		Batching batching = cam.AddComponent<Batching>();
		batching.BatchPlugin = cam.AddComponent<Batch.BatchPlugin>();
		batching._feature = "NO_ADS";
		batching._offer = "{\"reference\": \"WELCOME\", \"features\": [{\"reference\": \"EXTRA_SHIP\"}]}";
		Analytics(cam);
		new GameObject("Warp");
		new GameObject("Menu_Ship");
		// These four GUIText objects start disabled, so Program's print skips them until a script
		// enables them.
		foreach (string name in new[] { "Crashes", "Easy", "Normal", "Hard" })
			new GameObject(name).AddComponent<GUIText>().enabled = false;
		// The tag lets scripts reach this object through FindGameObjectsWithTag, and _self points
		// back at it.
		GameObject total = new GameObject("GATotal") { tag = "GATotal" };
		TotalTimeGA ga = total.AddComponent<TotalTimeGA>();
		ga._self = total; ga._id = "UA-00000000-1"; ga._name = "game"; ga._bundle = "com.example.game"; ga._version = "1.0";
	}

	static void Challenge(int index)
	{
		Analytics(RaceCamera(typeof(Interface_Random)));
		GameObject player = Ship();
		Random_Terrain terrain = player.AddComponent<Random_Terrain>();
		// Fills fifteen fields by a built name, _texture{theme}_{piece}. For example, theme 2 and
		// piece 3 set _texture2_3 to the asset terrain2_3.
		for (int theme = 1; theme <= 5; theme++)
			for (int piece = 1; piece <= 3; piece++)
				typeof(Random_Terrain).GetField("_texture" + theme + "_" + piece).SetValue(terrain, Piece("terrain" + theme + "_" + piece));
		// Collide tests only objects with a Rigidbody against the others, so the ship, with its 4
		// by 1 by 4 box, is the side that meets obstacles.
		player.AddComponent<BoxCollider>().size = new Vector3(4, 1, 4);
		player.AddComponent<Rigidbody>();
		Random_Spawn spawn = new GameObject("Spawn").AddComponent<Random_Spawn>();
		// Challenge index 1, 2 or 3 picks a step of 900, 700 or 500.
		spawn._step = new float[] { 900, 700, 500 }[index - 1];
		// Each template is an asset outside the scene, with one child box at each given offset.
		// Here obstacle0 gets a single box at x 0, y -9.9 and a Move_Random.
		spawn.cube0 = Template("obstacle0", typeof(Move_Random), (0, -9.9f));
		spawn.cube1 = Template("obstacle1", null);
		spawn.cube2 = Template("obstacle2", typeof(Move_Center), (10, 10), (50, 10));
		spawn.cube3 = Template("obstacle3", typeof(Move_Up_Left), (10, 10), (10, 10 + Cube));
		spawn.cube4 = Template("obstacle4", typeof(Move_Up_Right), (50, 10), (50, 10 - Cube));
		spawn.cube5 = Template("obstacle5", null, (10, 10));
		spawn.cube6 = Template("obstacle6", null, (30, 10));
		spawn.cube7 = Template("obstacle7", null, (50, 10));
		spawn.cube8 = Template("obstacle8", null, (10, 10), (30, 10));
		spawn.cube9 = Template("obstacle9", null, (30, 10), (50, 10));
		spawn.cube10 = Template("obstacle10", null, (10, -9.9f), (50, -9.9f));
		spawn.cube11 = Template("obstacle11", null, (10, -9.9f), (30, -9.9f));
		spawn.cube12 = Template("obstacle12", null, (30, -9.9f), (50, -9.9f));
		spawn.cube13 = Template("obstacle13", typeof(Move_Left));
		MusicAndSound();
		new GameObject("Score").AddComponent<GUIText>();
	}

	static void Arcade(int n)
	{
		GameObject cam = RaceCamera(typeof(Interface_Level));
		cam.AddComponent<Crash_Count>();
		Analytics(cam);
		// Only levels 5 and 10 add these extra components.
		if (n == 5) cam.AddComponent<To5lvl>();
		if (n == 10) cam.AddComponent<To10lvl>();
		GameObject player = Ship();
		Level level = player.AddComponent<Level>();
		level._road1 = Piece("road1");
		level._road2 = Piece("road2");
		level._road3 = Piece("road3");
		// The achievement trigger type is looked up by name in Assembly-CSharp: level 1 gives
		// Achievement28Trigger and level 10 gives Achievement37Trigger.
		level._road3.AddComponent(Type.GetType("Achievement" + (27 + n) + "Trigger, Assembly-CSharp"));
		player.AddComponent<BoxCollider>().size = new Vector3(4, 1, 4);
		player.AddComponent<Rigidbody>();
		MusicAndSound();
		// Level n has n + 2 obstacles, and the k-th is placed at z = k + 2 in the lane Pattern
		// gives it. Level 3, for example, uses patterns 0 to 4.
		for (int k = 0; k < n + 2; k++)
		{
			var (lane, move) = Pattern[k % Pattern.Length];
			GameObject obstacle = Place(new GameObject("obstacle" + k), lane, 0, k + 2);
			obstacle.AddComponent<CubeRotator>();
			obstacle.AddComponent<Cube_Sound>();
			obstacle.AddComponent<Destroy>();
			Box(obstacle);
			if (move != null) obstacle.AddComponent(move);
			// Only the first obstacle carries FirstCube. Only the last carries LastCube, or
			// FinalCube on level 10.
			if (k == 0) obstacle.AddComponent<FirstCube>();
			if (k == n + 1) obstacle.AddComponent(n < 10 ? typeof(LastCube) : typeof(FinalCube));
			// The child is placed at the parent's position before parenting. The parent setter
			// keeps the world pose, so the child's local position ends up zero.
			Place(new GameObject("just_cube"), lane, 0, k + 2).transform.parent = obstacle.transform;
		}
		// The finish lies at z = (n + 4) * 400, which is 2000 for level 1, and names the next
		// level number.
		Finish finish = Place(new GameObject("Finish"), 30, 0, (n + 4) * 400).AddComponent<Finish>();
		finish._next_level = n + 1;
		Place(new GameObject("finish_line"), 30, 0, (n + 4) * 400).AddComponent<SpriteRenderer>();
	}

	static void Final()
	{
		GameObject cam = Place(new GameObject("Camera"), 30, 5, 0);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Finish_Level>();
		cam.AddComponent<SocialAchivments>();
		cam.AddComponent<Legend>();
		Analytics(cam);
		Place(new GameObject("Player"), 30, 0, 30);
	}

	/// <summary>The race camera with its screen (Interface_Level or Interface_Random), ads, achievements and settings.</summary>
	static GameObject RaceCamera(Type screen)
	{
		// x 30 is the middle lane, where the ship also starts, raised 5 above it.
		GameObject cam = Place(new GameObject("Camera"), 30, 5, 0);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Camera_Follow>();
		cam.AddComponent(screen);
		cam.AddComponent<AdMob>();
		cam.AddComponent<SocialAchivments>();
		cam.AddComponent<Settings>();
		return cam;
	}

	static GameObject Ship()
	{
		GameObject player = Place(new GameObject("Player"), 30, 0, 0);
		player.AddComponent<Controls>();
		return player;
	}

	static void MusicAndSound()
	{
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<Music>();
		new GameObject("Sound").AddComponent<Sound>();
	}

	static void Analytics(GameObject cam)
	{
		GoogleAnalytics ga = cam.AddComponent<GoogleAnalytics>();
		ga.TrackingId = "UA-00000000-1"; ga._name = "game"; ga._bundle = "com.example.game"; ga._version = "1.0";
	}

	static GameObject Place(GameObject g, float x, float y, float z)
	{
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>A road or terrain piece: a plain object that goes once it falls behind.</summary>
	static GameObject Piece(string name)
	{
		// Assets are outside the scene, so road and terrain pieces take part only through copies
		// that a script instantiates.
		GameObject piece = Host.Asset(name);
		piece.AddComponent<Destroy>();
		return piece;
	}

	static void Box(GameObject g)
	{
		// With the ship's 4-wide box, an 18-wide cube overlaps sideways only when the centres are
		// less than (18 + 4) / 2 = 11 apart. So a cube in the ship's lane hits, and one in the
		// next lane, 20 away, does not.
		g.AddComponent<BoxCollider>().size = new Vector3(Cube, Cube, Cube);
		g.AddComponent<Player_Collider>();
	}

	/// <summary>A challenge obstacle: a box on the root itself, or one child box at each (x, y) from the root.</summary>
	static GameObject Template(string name, Type move, params (float x, float y)[] cubes)
	{
		// The root is an asset at the origin with no rotation. Each child box is placed before
		// parenting, so its local offset equals the given (x, y, 0).
		GameObject root = Host.Asset(name);
		root.AddComponent<Cube_Sound>();
		root.AddComponent<Destroy>();
		if (move != null) root.AddComponent(move);
		// With no offsets, the root itself carries the box and the Player_Collider.
		if (cubes.Length == 0) Box(root);
		for (int i = 0; i < cubes.Length; i++)
		{
			GameObject cube = Place(new GameObject("cube" + (i + 1)), cubes[i].x, cubes[i].y, 0);
			cube.transform.parent = root.transform;
			Box(cube);
		}
		return root;
	}

	static void Placeholders()
	{
		// Walks only objects in the scene, because Host.Objects leaves assets out. It starts from
		// their roots and reaches children through GetComponentsInChildren.
		foreach (MonoBehaviour b in Host.Objects.Where(g => g.transform.parent == null).SelectMany(g => g.GetComponentsInChildren(typeof(MonoBehaviour))))
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(b) == null))
			{
				// The field type must match one of these exactly; any other null field stays null.
				// Placeholder clips are 0.1 long.
				object blank = f.FieldType == typeof(Texture) ? new Texture(f.Name)
					: f.FieldType == typeof(GUIStyle) ? new GUIStyle(f.Name)
					: f.FieldType == typeof(AudioClip) ? new AudioClip(f.Name, 0.1f)
					: f.FieldType == typeof(Material) ? new Material(f.Name)
					: f.FieldType == typeof(Sprite) ? (object)new Sprite(f.Name) : null;
				if (blank != null) f.SetValue(b, blank);
			}
	}
}
