// The host's part: builds the scenes and prefabs the editor would have set up, runs frames and
// takes typed touches. Art is a blank placeholder: renderers with no image.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Prefab arrays built in Start and handed to the game scene's scripts each time that scene is
	/// built. Calling Start again replaces them with fresh templates.
	/// </summary>
	static GameObject[] balls, combotime, combopoints;

	public static void Main() {
		Start();
		string line;
		// Reads one command per line until the game quits or input ends. ReadLine gives null at
		// the end of input, which ends the loop.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	// Builds the prefabs, registers the scenes and opens the main menu.
	public static void Start() {
		// Must come before the balls are made: Ball looks this name up, and NameToLayer would give
		// -1 without it.
		LayerMask.names[8] = "Balls";
		string[] kinds = { "redball", "blueball", "greenball", "yellowball", "pinkball", "whiteball", "blackball" };
		// One template per kind, each named by its kind; the copies keep these names.
		balls = Array.ConvertAll(kinds, Ball);
		combotime = Popups("+1s", "+2s", "+5s", "+15s", "+30s");
		combopoints = Popups("+10", "+30", "+50", "+100");
		// BounceMap_0 to BounceMap_6 and GameOverSet are stored under their names and taken out of
		// the scene list, so they appear only when loaded from Resources and copied. Calling Start
		// again overwrites each entry by name.
		for (int i = 0; i < 7; i++) Resources.Add(BounceMap(i));
		Resources.Add(GameOverSet());
		Engine.AddScene("mainmenu", MainMenu);
		Engine.AddScene("game", Game);
		// Loading builds the menu and runs Awake. The frame then runs Start and the first Update
		// before the screen is printed.
		Engine.Load("mainmenu");
		Engine.Frame();
		Show();
	}

	// touch X Y (screen pixels from the bottom left), wait SECONDS, back.
	public static void Command(string line) {
		// Empty entries are dropped, so a blank or all-space line does nothing. A missing or
		// non-numeric argument throws instead of printing the help line.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Kept to see whether the command changed scene, which takes effect at the end of the
		// frame.
		var scene = Application.loadedLevelName;
		switch (words[0]) {
		case "touch":
			// A new Touch has phase Began, the enum's first value, so the next frame treats it as
			// a fresh press, and Frame clears the touches afterwards. Example: on the 1024 x 512
			// screen with camera size 2.56, touch 512 356 lands at world (0, 1), the Playbutton.
			Input.touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])) });
			Engine.Frame();
			break;
		case "wait":
			// One frame is 0.02 s, so wait 1 runs 50 frames and wait 0.1 runs 5. The loop stops
			// early once the game quits.
			for (int n = (int)Math.Round(Number(words[1]) / 0.02f); n > 0 && !Engine.quit; n--) Engine.Frame();
			break;
		case "back":
			Input.keys.Add(KeyCode.Escape);
			Engine.Frame();
			break;
		default:
			Console.WriteLine("commands: touch X Y, wait SECONDS, back");
			return;
		}
		// A new scene is shown after its first frame, as the engine draws it.
		if (Application.loadedLevelName != scene) Engine.Frame();
		Show();
	}

	/// <summary>
	/// Invariant culture, so a point is the decimal separator whatever the machine's locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	// The screen as text: each object with an enabled renderer or a text, at its pixel position.
	static void Show() {
		Console.WriteLine("[" + Application.loadedLevelName + "]");
		foreach (var g in Engine.objects) {
			var r = g.GetComponent<Renderer>();
			var t = g.GetComponent<TextMesh>();
			// The g check skips destroyed objects. A text is shown even without a renderer, and
			// its content follows the position.
			if (g && (r && r.enabled || t)) {
				// Example: with camera size 2.56 on 1024 x 512 the half width is 5.12, so world
				// (-4, -2) prints at 112 56.
				Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
				Console.WriteLine("  " + g.name + " at " + Math.Round(p.x) + " " + Math.Round(p.y) + (t ? ": " + t.text : ""));
			}
		}
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null) {
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Button(string name, float x, float y, float w, float h, GameObject parent = null) {
		var g = Make(name, x, y, parent);
		g.AddComponent<SpriteRenderer>();
		// The collider's size is the area a touch must hit: the frame finds it with OverlapPoint
		// and sends OnMouseDown to this object.
		g.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
		return g;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent = null) {
		return Make(name, x, y, parent).AddComponent<TextMesh>();
	}

	static void MainCamera() {
		var cam = Make("Main Camera", 0, 0);
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraSetup>();
	}

	static void MainMenu() {
		MainCamera();
		var manager = Make("GameManager", 0, 0);
		manager.AddComponent<TouchInput>();
		manager.AddComponent<GameHandler>();
		manager.AddComponent<Notsleep>();
		Button("Playbutton", 0, 1, 2, 1);
		Button("Scorebutton", 0, -1, 2, 0.8f);
		Button("FBbutton", -4, -2, 0.8f, 0.8f);
		Button("googlebutton", -3, -2, 0.8f, 0.8f);
		var sound = Button("Soundbutton", 4, -2, 0.8f, 0.8f);
		sound.AddComponent<AudioSource>().volume = 0.4f;
		// Both children sit on the button itself and are kept in the order muted, on.
		sound.AddComponent<SoundbuttonScript>().sounds = new Renderer[] {
			Make("muted", 4, -2, sound).AddComponent<SpriteRenderer>(), Make("on", 4, -2, sound).AddComponent<SpriteRenderer>() };
		sound.AddComponent<MenuMusic>();
		Text("BestScoreText", 1, -1).gameObject.AddComponent<BestScoreText>();
	}

	static void Game() {
		MainCamera();
		var manager = Make("GameManager", 0, 0);
		var score = manager.AddComponent<Scorescript>();
		score.combotime = combotime;
		score.combopoints = combopoints;
		manager.AddComponent<TouchInput>();
		manager.AddComponent<AudioSource>();
		manager.AddComponent<GameHandler>();
		manager.AddComponent<BallsTable>().ballprefabs = balls;
		manager.AddComponent<BallCount>();
		// The ad script that GameOver is given lives on this same GameManager object.
		manager.AddComponent<GameOver>().ad = manager.AddComponent<GoogleMobileAdsscript>();
		manager.AddComponent<AtStartGen>();
		manager.AddComponent<Notsleep>();
		Text("Pointshower", -4.5f, 2.2f);
		Text("Timeshower", 4.5f, 2.2f).text = "60";
		Make("Pointscombo", -4.5f, 1.7f);
		Make("Timecombo", 4.5f, 1.7f);
		// Each spawner travels along its own row; on layer 2 its own trigger is not found by OverlapPoint.
		for (int i = 0; i < 3; i++) {
			// Rows lie at y = 1.5, 0 and -1.5. The four ends of a row are at x = -4, -1.33, 1.33
			// and 4.
			float y = 1.5f - 1.5f * i;
			var ends = new Transform[4];
			for (int k = 0; k < 4; k++) ends[k] = Make("End", -4 + 8f / 3 * k, y).transform;
			var spawner = Make("Spawner", 0, y);
			spawner.tag = "Spawner";
			spawner.layer = 2;
			var trigger = spawner.AddComponent<CircleCollider2D>();
			trigger.isTrigger = true;
			trigger.radius = 0.3f;
			spawner.AddComponent<CanIspawn>();
			spawner.AddComponent<SpawnerMovement>().startMarker = spawner.transform;
			spawner.AddComponent<ChoseTrack>().ends = ends;
			// Only the first row's spawner gets SpawnBall.
			if (i == 0) spawner.AddComponent<SpawnBall>();
		}
		foreach (var x in new float[] { -3, -1, 1, 3 }) Make("StartMap", x, -2).AddComponent<StartMap>();
	}

	static GameObject Ball(string kind) {
		// Made in the scene, then taken out of the scene list, so the template itself never runs;
		// only its copies do.
		var ball = Engine.Prefab(Make(kind, 0, 0));
		ball.tag = "Ball";
		ball.layer = LayerMask.NameToLayer("Balls");
		ball.AddComponent<CircleCollider2D>().radius = 0.25f;
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<SpriteRenderer>();
		ball.AddComponent<BallMovement>();
		ball.AddComponent<BoostSpeedOfBall>();
		return ball;
	}

	static GameObject[] Popups(params string[] bonuses) {
		var popups = new GameObject[bonuses.Length];
		for (int i = 0; i < popups.Length; i++) {
			// Each popup is named by its own text, so a copy can be found by that text, such as
			// +1s or +10.
			popups[i] = Engine.Prefab(Make(bonuses[i], 0, 0));
			popups[i].AddComponent<SpriteRenderer>();
			popups[i].AddComponent<TextMesh>().text = bonuses[i];
			popups[i].AddComponent<FadeCombo>();
		}
		return popups;
	}

	// Four walls just outside the 10.24 x 5.12 screen, and a background that ChangeColor tints.
	static GameObject BounceMap(int i) {
		var map = Make("BounceMap_" + i, 0, 0);
		var background = Make("Background", 0, 0, map).AddComponent<SpriteRenderer>();
		background.gameObject.AddComponent<ChangeColor>().me = background;
		// The top and bottom walls are 1 thick at y = ±3.06, so their inner faces lie at ±2.56.
		// The sides at x = ±5.62 have inner faces at ±5.12. The walls are 12.24 and 7.12 long so
		// that the corners are closed.
		float[] x = { 0, 0, 5.62f, -5.62f }, y = { 3.06f, -3.06f, 0, 0 };
		for (int k = 0; k < 4; k++) Make("Wall", x[k], y[k], map).AddComponent<BoxCollider2D>().size = k < 2 ? new Vector2(12.24f, 1) : new Vector2(1, 7.12f);
		return map;
	}

	static GameObject GameOverSet() {
		var set = Make("GameOverSet", 0, 0);
		Text("EndScore", 0, 0.5f, set);
		Text("BestScore", 0, -0.2f, set);
		Button("PlayAgain", -1.5f, -1.2f, 2, 0.6f, set).AddComponent<PlayAgain>();
		Button("GoToMenu", 1.5f, -1.2f, 2, 0.6f, set).AddComponent<GoToMenu>();
		return set;
	}
}
