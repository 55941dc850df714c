// The start: does the engine's host part. It builds the game's three scenes and six obstacle
// prefabs with the game's own scripts, loads the Menu, then runs one command a line from standard
// input (README.md lists them) until the input ends.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the host's one piece of state, the pressed object, and the scene builders that Engine
/// calls when a scene loads; Main and the tests reach the game only through Start and Run.
/// </summary>
public static class Example {
	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Run(line);
		}
	}

	/// <summary>
	/// Registers the scenes by build index and the prefabs, then runs the Menu's load and first frame.
	/// </summary>
	public static void Start() {
		// The list position is the build index (Menu 0, GameMode 1, GameOver 2), so
		// LoadLevel("GameMode") makes Application.loadedLevel 1, and each builder runs when its
		// scene loads.
		Engine.scenes = new() { ("Menu", Menu), ("GameMode", GameMode), ("GameOver", GameOver) };
		// Each obstacle prefab is an object with KillsSets, taken back out of Engine.objects at
		// once so the template itself never updates, shows or is found; only the clones that
		// Instantiate makes join the scene.
		for (int i = 1; i <= 6; i++) {
			var set = new GameObject("Set" + i);
			set.AddComponent<KillsSets>();
			Engine.objects.Remove(set);
			// Stored under Sprites/Set1 to Sprites/Set6, the keys that Resources.Load looks up.
			Resources.prefabs["Sprites/Set" + i] = set;
		}
		// LoadLevel only queues the scene: the first frame builds the Menu at its end and runs its
		// Awake and Start, and the second runs its first Update.
		Application.LoadLevel("Menu");
		Engine.Frame();
		Engine.Frame();
	}

	public static void Run(string line) {
		// The key is the first word and the word count, so "hit Ship ScoreBar" is hit/3, and a
		// blank line is /0, which falls to unknown command.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var command = words.FirstOrDefault() + "/" + words.Length;
		// Only active, undestroyed objects can be targets, so a hidden button such as WatchButton
		// is refused until it is shown.
		var target = words.Length > 1 ? Engine.Live().FirstOrDefault(g => g.name == words[1]) : null;
		if (target == null && (command == "click/2" || command == "hit/3")) {
			Console.WriteLine("no active object " + words[1]);
		} else if (command == "click/2") {
			// Held goes true before OnMouseDown, so GetMouseButton reports the press in this frame
			// and in every frame until release; pressed keeps the object for OnMouseUp.
			Engine.held = true;
			pressed = target;
			Engine.Send(target, "OnMouseDown");
			Engine.Frame();
		} else if (command == "release/1") {
			Engine.held = false;
			if (pressed != null) {
				Engine.Send(pressed, "OnMouseUp");
			}
			pressed = null;
			Engine.Frame();
		} else if (command == "key/2" && Enum.TryParse(words[1], out Engine.key)) {
			Engine.Frame();
		} else if (command == "hit/3") {
			// A throwaway trigger tagged with the third word: Destroy only marks it, so its
			// Collider still reaches OnTriggerEnter, while Live never lists it and the
			// end-of-frame sweep removes it.
			var trigger = new GameObject(words[2]) { tag = words[2] };
			UnityEngine.Object.Destroy(trigger);
			Engine.Send(target, "OnTriggerEnter", trigger.AddComponent<Collider>());
			Engine.Frame();
		} else if (command == "wait/2" && float.TryParse(words[1], out var seconds)) {
			// Seconds become 0.02 s frames, rounded: wait 1.1 runs 55 frames and wait 0.98 runs
			// 49.
			for (int i = Engine.Frames(seconds); i > 0; i--) {
				Engine.Frame();
			}
		} else if (command == "show/1") {
			foreach (var g in Engine.Live()) {
				var text = g.GetComponent<Text>();
				var look = g.GetComponent<Renderer>();
				// A Text's string wins over a Renderer's material name; other objects print only
				// their name and position.
				Console.WriteLine(g.name + " " + g.transform.position + (text != null ? " " + text.text : look != null ? " " + look.material.name : ""));
			}
		} else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	/// <summary>
	/// The object of the last click, cleared by release.
	/// </summary>
	static GameObject pressed;

	static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// The inactive object is left out of Live, so it gets no Update, Awake or Start and cannot be
	/// clicked until something activates it.
	/// </summary>
	static Transform Hidden<T>(string name) where T : Component, new() {
		var part = Add<T>(name);
		part.active = false;
		return part.transform;
	}

	/// <summary>
	/// The name is what AudioSource prints, as in "play Music".
	/// </summary>
	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	static void Music() {
		var music = new GameObject("Music") { tag = "Music" };
		music.AddComponent<AudioSource>().clip = Clip("Music");
		music.AddComponent<MusicLooper>();
	}

	static void Menu() {
		var manager = new GameObject("MenuManager");
		var menu = manager.AddComponent<MenuMnager>();
		var swap = manager.AddComponent<ButtonSwap>();
		manager.AddComponent<ShowAdMenu>();
		manager.AddComponent<StartUpAds>();
		menu.BestScore = Add<Text>("BestScore");
		menu.BestScoreShadow = Add<Text>("BestScoreShadow");
		Add<LoadGame>("Play");
		swap.SoundOn = Add<Sounds>("SoundOn").transform;
		swap.SoundOff = Add<SoundsBackOn>("SoundOff").transform;
		swap.GPSsignin = Add<GPSlogin>("GPSsignin").transform;
		swap.GPSsignedin = Add<SubmittScore>("GPSsignedin").transform;
		Add<Rate>("Rate");
		Music();
	}

	static void GameMode() {
		Add<Camera>("Main Camera").transform.position = new Vector3(0, 10, -10);
		var ship = new GameObject("Ship");
		ship.AddComponent<FlyUp>();
		ship.AddComponent<Wrap>();
		var kill = ship.AddComponent<KillShip>();
		kill.DieSound = Clip("Die");
		kill.PointSound = Clip("Point");
		ship.AddComponent<AudioSource>();
		Add<MoveShipLeft>("Left").Ship = ship.transform;
		Add<MoveShipRight>("Right").Ship = ship.transform;
		Add<SpawnParts>("Spawner");
		var manager = new GameObject("GameManager");
		var game = manager.AddComponent<GameManager>();
		manager.AddComponent<Achivements>();
		game.Score = Add<Text>("Score");
		game.ScoreShadow = Add<Text>("ScoreShadow");
		game.Path1 = Add<Renderer>("Path1").transform;
		game.Path2 = Add<Renderer>("Path2").transform;
		game.Path3 = Add<Renderer>("Path3").transform;
		game.PathMinus2 = Add<Renderer>("PathMinus2").transform;
		game.PathMinus3 = Add<Renderer>("PathMinus3").transform;
		// Every public Material field of GameManager gets a material named after the field, so
		// show and the tests see names such as Mat1 and Mat1s.
		foreach (var field in typeof(GameManager).GetFields().Where(f => f.FieldType == typeof(Material))) {
			field.SetValue(game, new Material { name = field.Name });
		}
		game.ContinueFont = Hidden<Text>("ContinueFont");
		game.ContinueShadow = Hidden<Text>("ContinueShadow");
		game.WatchButton = Hidden<WatchVideo>("WatchButton");
		game.NoButton = Hidden<DoNotContinue>("NoButton");
		Music();
	}

	static void GameOver() {
		var manager = new GameObject("GameEndManager");
		var end = manager.AddComponent<GameEndManager>();
		manager.AddComponent<ShowAnAd>();
		manager.AddComponent<Backtomain>();
		end.BestScore = Add<Text>("BestScore");
		end.BestScoreShadow = Add<Text>("BestScoreShadow");
		end.Score = Add<Text>("Score");
		end.ScoreShadow = Add<Text>("ScoreShadow");
		Add<LoadGame>("Replay");
		Add<SubmittScore>("Leaderboard");
		Add<Rate>("Rate");
	}
}
