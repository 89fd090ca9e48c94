// The start: plays Unity's part on the engine stand-in. It builds the level map (scene 3) and the
// level (scene 4) as the editor laid them out, registers the prefabs, then plays level 1 as a
// person would and prints what the labels show.
using System;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Serves both as level 1's name on the map button and in the prefab paths Prefeb/Scene/Library
	/// and Prefeb/Dialog/Library_Start, so a new value needs both assets under that name.
	/// </summary>
	const string Level = "Library";
	/// <summary>
	/// Twelve item names, laid out in two rows of six by RegisterPrefabs; they use underscores
	/// because the tap loop below finds an item by turning a listed name's spaces into underscores.
	/// </summary>
	static readonly string[] Items = { "Old_Key", "Candle", "Red_Book", "Pocket_Watch", "Skull", "Feather", "Teapot", "Magnifier", "Violin", "Globe", "Hourglass", "Lantern" };

	static void Main () {
		// The builders must be registered before LoadLevel, since Engine looks up the builder for
		// the index during the frame that performs the load.
		Engine.Scenes [3] = BuildLevelMap;
		Engine.Scenes [4] = BuildLevel;
		// Prefabs are built before any scene; AddAsset takes each out of the scene, so only
		// Resources.Load finds them and no level load removes them.
		RegisterPrefabs ();
		Application.LoadLevel (3);
		// At the default 1/30 s per frame this is six frames: the first ends by building scene 3,
		// with Awake running as each component is added, and Start and Update follow in later
		// frames.
		Engine.Run (0.2f);

		Say ("Level map: tap level 1");
		Tap (GameObject.Find ("1"), Camera.main);
		foreach (string label in new[] { "Levelname", "Level", "BestTime", "BestScore", "MapCollected" }) {
			Say ("  " + label + ": " + Text (label));
		}
		Say ("Tap Play");
		// GameObject.Find sees only active objects and the tooltip was built inactive, so this
		// relies on the tap on level 1 having shown it; otherwise Find gives null and Tap throws.
		Tap (GameObject.Find ("Play"), UiCamera ());
		Engine.Run (0.5f);
		Say ("Scene " + Application.loadedLevel + ": " + Text ("LevelName") + ", time " + Text ("Countdown") + ", hints " + Text ("Hints"));

		GameObject skip = GameObject.Find ("Skip");
		// Clicks Skip once a second while the game stays paused, and stops after 20 clicks so a
		// dialog that never ends cannot hang the run.
		for (int clicks = 0; AppCount.PauseGame && clicks < 20; clicks++) {
			Engine.Run (1f);
			// Skip's parent is the dialog object; this joins the text of its other active
			// children.
			string shown = string.Join (" ", Children (skip.transform.parent.gameObject).Where (g => g != skip && g.activeSelf).Select (g => Text (g)));
			Say ("Dialog: " + shown.Trim () + " [" + Text (skip) + "]");
			Tap (skip, UiCamera ());
		}
		Engine.Run (0.5f);
		Say ("Dialog over, playing: " + !AppCount.PauseGame);
		Say ("Tap where nothing is, at " + Text ("Countdown"));
		// Items sit at y -0.5 and -3, and nothing with a collider is built near (0, 4) in the main
		// camera's space, so this click hits no item.
		ClickAt (new Vector3 (0f, 4f, 0f), Camera.main);
		Engine.Frame ();
		Say ("Time now " + Text ("Countdown") + ", penalty shown: " + GameObject.Find ("TimeMinus").GetComponent<TextMesh> ().text);

		GameObject list = GameObject.Find ("ActiveList");
		string[] listed = Children (list).Select (g => Text (g)).ToArray ();
		Say ("Find: " + string.Join (", ", listed));
		foreach (string name in listed) {
			// Instantiation renames only the prefab root with (Clone), so ActoveObjects and the
			// items keep their names; First throws if no item matches.
			Tap (Children (GameObject.Find ("ActoveObjects")).First (g => g.name == name.Replace (" ", "_")), Camera.main);
			Engine.Run (1.2f);
			Say ("Found " + name + ": score " + Text ("Score") + ", items left " + Text ("ItemLeft") + ", combo " + Text ("XCounter").Trim () + ", time " + Text ("Countdown"));
		}
		Engine.Run (2f);
		// GameOver was built inactive and Find skips inactive objects, so this is non-null only
		// once the end screen has been shown.
		GameObject panel = GameObject.Find ("GameOver");
		Say ("End screen shown: " + (panel != null));
		// Lists the end screen's labels: Message, Score, Time and MapCollected. Children throws if
		// panel is null.
		foreach (GameObject label in Children (panel).Where (g => g.GetComponent<UILabel> () != null && g.GetComponent<ButtonController> () == null)) {
			Say ("  " + label.name + ": " + Text (label));
		}
	}

	static void Say (string line) {
		Console.WriteLine ("> " + line);
	}

	static string Text (string name) {
		return Text (GameObject.Find (name));
	}

	static string Text (GameObject go) {
		return go.GetComponent<UILabel> ().text;
	}

	static GameObject[] Children (GameObject parent) {
		return Enumerable.Range (0, parent.transform.childCount).Select (i => parent.transform.GetChild (i).gameObject).ToArray ();
	}

	static Camera UiCamera () {
		return GameObject.FindWithTag ("UiCam").camera;
	}

	static void Tap (GameObject target, Camera cam) {
		ClickAt (target.transform.position, cam);
	}

	/// <summary>
	/// Engine.Click only takes effect in the next frame, so one frame is played here for the
	/// scripts to see the button go down.
	/// </summary>
	static void ClickAt (Vector3 world, Camera cam) {
		Engine.Click (cam.WorldToScreenPoint (world));
		Engine.Frame ();
	}

	/// <summary>
	/// The parent is set first and the position after, as a world position: Lock, made at (-3, 1)
	/// under button 1 at (-3, 1), ends with local position (0, 0, 0).
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent, params Type[] components) {
		GameObject go = new GameObject (name, components);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.position = new Vector3 (x, y, 0f);
		return go;
	}

	static GameObject Label (string name, float x, float y, GameObject parent, params Type[] more) {
		return Make (name, x, y, parent, new[] { typeof(UILabel) }.Concat (more).ToArray ());
	}

	static GameObject Tagged (GameObject go, string tag) {
		go.tag = tag;
		return go;
	}

	static void Cameras () {
		// The main camera stands at x 0 for the level. The UI camera, tagged UiCam for UiCamera,
		// stands at x 100, where the HUD and tooltip objects are placed. Both are at z -10.
		Tagged (Make ("Main Camera", 0f, 0f, null, typeof(Camera)), "MainCamera").transform.position = new Vector3 (0f, 0f, -10f);
		Tagged (Make ("UI Camera", 100f, 0f, null, typeof(Camera)), "UiCam").transform.position = new Vector3 (100f, 0f, -10f);
	}

	// Scene 3: the level map with level 1's button, its lock icon and the tooltip with Play.
	static void BuildLevelMap () {
		Make ("AppCount", 0f, 0f, null, typeof(AppCount));
		SoundCont sounds = Make ("SoundBox", 0f, 0f, null, typeof(SoundCont)).GetComponent<SoundCont> ();
		sounds.MainMenuSFX = sounds.ClickSound = sounds.MapOpen = sounds.MapClose = sounds.LevelClear = sounds.CorrectItemFind = sounds.MainMenuClick = sounds.NegativeClick = new AudioClip { name = "blank", length = 0.2f };
		Make ("LanguageController", 0f, 0f, null, typeof(LanguageLoader)).GetComponent<LanguageLoader> ().IndexSize = 77;
		// Kept over the load, as the main menu's Play does.
		UnityEngine.Object.DontDestroyOnLoad (GameObject.Find ("SoundBox"));
		UnityEngine.Object.DontDestroyOnLoad (GameObject.Find ("LanguageController"));
		Cameras ();
		GameObject tooltip = Make ("CGTL", 100f, 0f, null);
		GameObject button = Make ("1", -3f, 1f, null, typeof(Collider2D), typeof(AudioSource), typeof(LevelCont));
		LevelCont level = button.GetComponent<LevelCont> ();
		level.LevelNumber = 1;
		level.LevelName = Level;
		level.CGTL = tooltip;
		Make ("Lock", -3f, 1f, button, typeof(SpriteRenderer), typeof(CheckLevelStauts)).GetComponent<SpriteRenderer> ().sprite = new Sprite { name = "lock" };
		foreach (string label in new[] { "Levelname", "Level", "BestTime", "BestScore", "MapCollected" }) {
			// Each label goes one unit below the last: y is 3 minus the labels already added, so
			// Levelname is at 3 and MapCollected at -1.
			Label (label, 100f, 3f - tooltip.transform.childCount, tooltip);
		}
		LoadGame play = Make ("Play", 100f, -3f, tooltip, typeof(Collider), typeof(AudioSource), typeof(LoadGame)).GetComponent<LoadGame> ();
		// These Finds work only because the tooltip is still active here; it is switched off last.
		play.PlayType = GameObject.Find ("Level");
		play.LevelName = GameObject.Find ("Levelname");
		play.UiCam = UiCamera ();
		play.Dif = 5;
		play.HinttoSet = 3;
		tooltip.SetActive (false);
	}

	// Scene 4: the level's HUD, list, bottom bar and end screen; InitallizeGame brings the level in.
	static void BuildLevel () {
		Cameras ();
		GameObject ui = Tagged (Make ("UiMainGO", 100f, 0f, null), "UiMainGO");
		Make ("DialogPositionSetler", 100f, -1f, ui);
		GameObject list = Make ("ActiveList", 100f, 0f, ui, typeof(ActiveobjectListCont));
		for (int i = 0; i < 10; i++) {
			Label ("Entry" + i, 105f, 4f - i * 0.5f, list);
		}
		string[] stats = { "Score", "Countdown", "LevelName", "Hints" };
		for (int i = 0; i < stats.Length; i++) {
			// ObjectType runs from 1 to 4 in this order, and the labels sit at x 92, 94, 96 and
			// 98.
			Label (stats [i], 92f + i * 2f, 4.5f, ui, typeof(UserStats)).GetComponent<UserStats> ().ObjectType = i + 1;
		}
		Label ("ItemLeft", 101f, 4.5f, ui, typeof(AudioSource), typeof(ItemLeft));
		Label ("XCounter", 103f, 4.5f, ui, typeof(XCounter));
		Make ("TimeMinus", 94f, 4f, ui, typeof(TextMesh), typeof(DetectTime));
		Tagged (Make ("MoveToParent", -4.38f, 3.43f, null), "MoveToParent");
		GameObject bar = Tagged (Make ("BotBar", 100f, -4.5f, ui), "BotBar");
		GameObject hint = Tagged (Make ("Hint", 100f, -4.5f, bar, typeof(Collider2D), typeof(AudioSource), typeof(UI2DSprite), typeof(HintGo)), "botbutton");
		hint.GetComponent<HintGo> ().FindHint = hint;
		GameObject over = Make ("GameOver", 100f, 0f, ui);
		foreach (string label in new[] { "Message", "Score", "Time", "MapCollected" }) {
			Label (label, 100f, 2f - over.transform.childCount, over);
		}
		Button ("Retry", 98f, over, 1);
		Button ("Menu", 100f, over, 3);
		Tagged (Button ("Next", 102f, over, 2), "nextbtn");
		// Built inactive, so Find cannot reach it; GameFinalize gets it through its GameOver field
		// instead.
		over.SetActive (false);
		Make ("GameFinalize", 0f, 0f, null, typeof(GameFinalize)).GetComponent<GameFinalize> ().GameOver = over;
		Make ("AddMob", 0f, 0f, null, typeof(GoogleMobileAdsDemoScript));
		// Made last, so its Awake, which runs as the component is added, comes after every other
		// object of the scene exists; MainCam is set only after that Awake.
		Make ("InitallizeGame", 0f, 0f, null, typeof(InitallizeGame)).GetComponent<InitallizeGame> ().MainCam = Camera.main;
	}

	static GameObject Button (string name, float x, GameObject parent, int type) {
		GameObject go = Make (name, x, -3f, parent, typeof(Collider), typeof(AudioSource), typeof(ButtonController));
		go.GetComponent<ButtonController> ().TypeObject = type;
		go.GetComponent<ButtonController> ().UiCam = UiCamera ();
		return go;
	}

	// The level with its twelve items, the start dialog, the score popup and the find marker.
	static void RegisterPrefabs () {
		GameObject level = Make (Level, 0f, 0f, null);
		GameObject objects = Make ("ActoveObjects", 0f, 0f, level, typeof(ActiveObejcts));
		for (int i = 0; i < Items.Length; i++) {
			// Items are six to a row, two units apart: item i sits at x = -5 + 2(i % 6), y = -0.5
			// - 2.5(i / 6), so Magnifier (i = 7) is at (-3, -3).
			GameObject item = Make (Items [i], -5f + 2f * (i % 6), -0.5f - 2.5f * (i / 6), objects, typeof(SpriteRenderer), typeof(Collider2D), typeof(TouchObject));
			Make (Items [i] + "_Spot", item.transform.position.x, item.transform.position.y + 0.3f, item);
		}
		Engine.AddAsset ("Prefeb/Scene/" + Level, level);

		GameObject dialog = Make (Level + "_Start", 0f, 0f, null);
		Label ("1", 0f, 0f, dialog, typeof(TypewriterEffect), typeof(DialogTerm));
		Label ("2", 0f, 0f, dialog, typeof(TypewriterEffect), typeof(DialogTerm)).SetActive (false);
		GameObject end = Label ("3", 0f, 0f, dialog, typeof(TypewriterEffect));
		end.GetComponent<UILabel> ().text = "EndHere";
		end.SetActive (false);
		Label ("Skip", 3f, -2f, dialog, typeof(Collider2D), typeof(AudioSource), typeof(SkipMapFounded), typeof(DialogTerm)).GetComponent<DialogTerm> ().type = 3;
		Engine.AddAsset ("Prefeb/Dialog/" + Level + "_Start", dialog);

		Engine.AddAsset ("Prefeb/ScoreHL", Make ("ScoreHL", 0f, 0f, null, typeof(TextMesh)));
		Engine.AddAsset ("Prefeb/itemfind", Make ("itemfind", 0f, 0f, null, typeof(SpriteRenderer)));
	}
}
