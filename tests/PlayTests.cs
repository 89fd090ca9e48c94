/*
 * Covers the level-play scripts: tapping listed items for score and combo, hints, camera drag and
 * pinch, map pieces found in a level and the map overlay. It also covers the end screen with its
 * best scores and the buttons that retry, advance or leave a level. Level builds the play scene
 * into instance fields that the item and hint tests read back. Level4 and the loads counter show
 * each time scene 4 is built. Press puts one ButtonController on the UI, clicks it and runs time,
 * keeping a single SoundBox alive so tests can see whether the button destroys it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest {
	/// <summary>
	/// These are filled by Level for the item tests. xUnit makes a new instance for each test, so
	/// they start empty every time.
	/// </summary>
	Camera cam;
	GameObject list, left, combo, score;
	GameObject[] items;
	/// <summary>
	/// Counts the builds of scene 4, incremented by the builder that Level4 installs.
	/// </summary>
	int loads;

	// The level play scene: items under "ActoveObjects", the list of 10 labels, the HUD and prefabs.
	void Level (int count) {
		cam = MakeCamera ("MainCamera");
		GameObject parent = Make ("ActoveObjects", 0f, 0f, null, "Untagged", typeof(ActiveObejcts));
		items = new GameObject[count];
		// Item i sits at x = i - 5, y = -3, with a child Spot 0.5 higher. The hint tests expect
		// the marker 0.2 below a Spot.
		for (int i = 0; i < count; i++) {
			items [i] = Make ("Item_" + i, i - 5f, -3f, parent, "Untagged", typeof(TouchObject), typeof(Collider2D), typeof(SpriteRenderer));
			Make ("Spot", i - 5f, -2.5f, items [i]);
		}
		list = Make ("ActiveList", 0f, 0f, null, "Untagged", typeof(ActiveobjectListCont));
		for (int i = 0; i < 10; i++) {
			Make ("Label" + i, 0f, 0f, list, "Untagged", typeof(UILabel));
		}
		left = Make ("ItemsLeft", 0f, 0f, null, "Untagged", typeof(UILabel), typeof(AudioSource), typeof(ItemLeft));
		combo = Make ("Combo", 0f, 0f, null, "Untagged", typeof(UILabel), typeof(XCounter));
		score = Make ("Score", 0f, 0f, null, "Untagged", typeof(UILabel), typeof(UserStats));
		score.GetComponent<UserStats> ().ObjectType = 1;
		Make ("ScorePos", -4.38f, 3.43f, null, "MoveToParent");
		Engine.AddAsset ("Prefeb/ScoreHL", Make ("ScoreHL", 0f, 0f, null, "Untagged", typeof(TextMesh)));
		Engine.AddAsset ("Prefeb/itemfind", Make ("itemfind"));
	}

	string[] Labels () {
		return Enumerable.Range (0, list.transform.childCount).Select (i => Text (list.transform.GetChild (i).gameObject)).ToArray ();
	}

	bool Listed (GameObject item) {
		return item.GetComponent<TouchObject> ().activeinlistcount == 1;
	}

	/// <summary>
	/// Labels show item names with the underscore turned into a space. A listed find gives 30
	/// points and combo x 1, and removes one label and one from the count left. The item reaches
	/// ScorePos on frame 30 or 31, having covered half the y distance by frame 15. That is when the
	/// + 30 popup appears, and the score label reads 30 one frame later.
	/// </summary>
	[Fact]
	public void TappedItemsScoreByListAndComboAndFlyToTheScore () {
		Level (11);
		Engine.Frame ();
		GameObject found = items.First (Listed), other = items.First (i => !Listed (i)), later = items.Last (Listed);
		Assert.Contains (found.name.Replace ("_", " "), Labels ());
		Vector3 target = new Vector3 (-4.38f, 3.43f, 0f), halfway = (found.transform.position + target) * 0.5f;
		Click (found, cam);
		Engine.Frame ();
		Assert.Equal (9, list.transform.childCount);
		Assert.DoesNotContain (found.name.Replace ("_", " "), Labels ());
		Assert.Equal ("9", Text (left));
		Assert.Equal ("x 1", Text (combo));
		Assert.Equal (30, AppCount.TotalScore);
		int frames = 1;
		while (GameObject.Find ("ScoreHL(Clone)") == null && frames < 40) {
			if (frames == 15) {
				Assert.Equal (halfway.y, found.transform.position.y, 3);
			}
			Engine.Frame ();
			frames++;
		}
		Assert.InRange (frames, 30, 31);
		Assert.Equal (target, found.transform.position);
		Assert.Equal ("+ 30", GameObject.Find ("ScoreHL(Clone)").GetComponent<TextMesh> ().text);
		Engine.Frame ();
		Assert.Equal ("30", Text (score));

		// An unlisted tap leaves the count alone but blanks the combo label and the saved
		// XCounter, while still adding 10 points.
		Click (other, cam);
		Engine.Frame ();
		Assert.Equal (" ", Text (combo));
		Assert.Equal (0, PlayerPrefs.GetInt ("XCounter"));
		Assert.Equal (40, AppCount.TotalScore);
		Assert.Equal ("9", Text (left));

		AppCount.PauseGame = true;
		Click (later, cam);
		Engine.Frame ();
		Assert.Equal (40, AppCount.TotalScore);
		Assert.True (later.collider2D.enabled);
	}

	/// <summary>
	/// Each find in a row adds 5 more than the last: the n-th gives 25 + 5n, so the tenth gives 75
	/// and the ten add up to 525. With nothing left, the win comes between 0.9 s and 1.1 s later.
	/// </summary>
	[Fact]
	public void FindsInARowGrowTheComboAndTheLastWinsOneSecondLater () {
		Level (10);
		Engine.Frame ();
		int[] gains = items.Select (item => {
			int before = AppCount.TotalScore;
			Click (item, cam);
			return AppCount.TotalScore - before;
		}).ToArray ();
		Engine.Frame ();
		Assert.Equal (new[] { 30, 35, 40, 45, 50, 55, 60, 65, 70, 75 }, gains);
		Assert.Equal ("x 10", Text (combo));
		Assert.Equal ("0", Text (left));
		Engine.Run (0.9f);
		Assert.False (AppCount.GameOver);
		Engine.Run (0.2f);
		Assert.True (AppCount.GameOver && AppCount.GamePass);
	}

	Camera ui;

	/// <summary>
	/// Adds the UI camera and a hint button tagged botbutton, with its FindHint set to a plain
	/// object at (0, -1).
	/// </summary>
	GameObject Hint () {
		ui = MakeCamera ("UiCam", 100f);
		GameObject hint = Make ("Hint", 100f, 4f, null, "botbutton", typeof(Collider2D), typeof(AudioSource), typeof(UI2DSprite), typeof(HintGo));
		hint.GetComponent<HintGo> ().FindHint = Make ("FindHint", 0f, -1f);
		return hint;
	}

	/// <summary>
	/// A click spends one hint and dims the button to alpha 0.3. 1.9 s later the itemfind clone
	/// sits 0.2 below a listed item's Spot. With no hints left, or while paused, a click spends
	/// nothing.
	/// </summary>
	[Fact]
	public void HintSpendsOneAndMarksAListedItemUnlessNoneLeftOrPaused () {
		Level (11);
		GameObject hint = Hint ();
		AppCount.hintAvail = 1;
		Engine.Frame ();
		Click (hint, ui);
		Assert.Equal (0, AppCount.hintAvail);
		Assert.Equal (0.3f, hint.GetComponent<UI2DSprite> ().color.a);
		Engine.Run (1.9f);
		Vector3[] spots = items.Where (Listed).Select (i => i.transform.GetChild (0).position).Select (p => new Vector3 (p.x, p.y - 0.2f, p.z)).ToArray ();
		Assert.Contains (GameObject.Find ("itemfind(Clone)").transform.position, spots);
		Click (hint, ui);
		Assert.Equal (0, AppCount.hintAvail);
		AppCount.hintAvail = 1;
		AppCount.PauseGame = true;
		Click (hint, ui);
		Assert.Equal (1, AppCount.hintAvail);
	}

	[Fact]
	public void HintPassesOverListedNamesWithNoItemAndFreesTheButton () {
		Level (10);
		// Putting a space in place of the underscore in items 1 to 9 leaves only Item_0 under its
		// own name, and the hint is expected on it with the random seed fixed at 2. The second
		// click spends the second hint, so the button works again once the first hint is done.
		foreach (GameObject item in items.Skip (1)) {
			item.name = item.name.Replace ("_", " ");
		}
		GameObject hint = Hint ();
		AppCount.hintAvail = 2;
		Random.seed = 2;
		Engine.Frame ();
		Click (hint, ui);
		Engine.Run (1.9f);
		Vector3 spot = items [0].transform.GetChild (0).position;
		Assert.Equal (new Vector3 (spot.x, spot.y - 0.2f, spot.z), GameObject.Find ("itemfind(Clone)").transform.position);
		Click (hint, ui);
		Assert.Equal (0, AppCount.hintAvail);
	}

	[Fact]
	public void DragPansInsideTheBackgroundAndPinchZoomsWithinLimits () {
		Camera main = MakeCamera ("MainCamera");
		main.aspect = 4f / 3f;
		main.orthographicSize = 3f;
		GameObject bg = Make ("sampleimage", 0f, 0f, null, "Untagged", typeof(SpriteRenderer));
		bg.transform.localScale = new Vector3 (20f, 10f, 1f);
		ZoomInOut zoom = main.gameObject.AddComponent<ZoomInOut> ();
		zoom.sampleimage = bg;
		zoom.orthoZoomSpeed = 0.01f;
		main.gameObject.AddComponent<multiRez> ();
		Engine.Frame ();
		Assert.Equal (16f / 9f, main.aspect);
		Engine.Touch (new Touch { position = new Vector2 (640f, 360f), phase = TouchPhase.Began });
		Engine.Frame ();
		// After multiRez the 1280 by 720 screen gives an aspect of 16/9, and at size 3 both axes
		// show 1/120 world unit per pixel. Dragging from (640, 360) to (768, 0) moves the camera
		// against the finger by 128/120 = 16/15 in x. In y it would move 3 up, but it stops at 2,
		// where the view's top edge (2 + 3) meets the top of the 20 by 10 background at 5.
		Engine.Touch (new Touch { position = new Vector2 (768f, 0f), phase = TouchPhase.Moved });
		Engine.Frame ();
		Assert.Equal (-16f / 15f, main.transform.position.x, 4);
		Assert.Equal (2f, main.transform.position.y, 4);
		// The fingers end 480 px apart, so with deltas of -p and +p they were 480 - 2p apart a
		// frame before. At speed 0.01 the -20 step (520 to 480 px) raises the size by 0.4, from
		// 2.2 to 2.6. The ±200 steps would change it by 4, so 2.2 and 3.6 are where the size is
		// held.
		foreach (float[] pinch in new[] { new[] { 200f, 2.2f }, new[] { -20f, 2.6f }, new[] { -200f, 3.6f } }) {
			Engine.Touch (new Touch { position = new Vector2 (400f, 360f), deltaPosition = new Vector2 (-pinch [0], 0f), phase = TouchPhase.Moved },
				new Touch { position = new Vector2 (880f, 360f), deltaPosition = new Vector2 (pinch [0], 0f), phase = TouchPhase.Moved });
			Engine.Frame ();
			Assert.Equal (pinch [1], main.orthographicSize, 4);
		}
	}

	// The level play scene as the map loads it: InitallizeGame brings in the level, which holds map
	// piece "5", and its start dialog; the second piece's found message waits under "mapfounded".
	static void MapScene () {
		MakeCamera ("UiCam", 100f);
		Make ("Hint", 100f, -4f, Make ("BotBar", tag: "BotBar"));
		Make ("MapCount", 0f, 0f, null, "Untagged", typeof(UILabel), typeof(MapCounter));
		GameObject message = Make ("MapMessage", 100f, 0f, null, "mapfounded");
		Make ("1", 100f, 0f, message).SetActive (false);
		Dialog (Make ("2", 100f, 0f, message), "Next", 100f, 3f).SetActive (false);
		LevelRoot (MakeCamera ("MainCamera"));
	}

	// Opens the level from the map and returns its map piece.
	static GameObject OpenLevel (int level) {
		AppCount.Level = level;
		Application.LoadLevel (1);
		Engine.Run (0.1f);
		return GameObject.Find ("Forest").transform.GetChild (0).gameObject;
	}

	// Clicks a dialog's SkipMapFounded button through to "EndHere", then plays a frame more.
	static void EndDialog (string button) {
		GameObject skip = GameObject.Find (button);
		Camera ui = GameObject.FindWithTag ("UiCam").camera;
		Click (skip, ui);
		Click (skip, ui);
		Assert.False (AppCount.PauseGame);
		Engine.Frame ();
	}

	/// <summary>
	/// Opening level 2 with mapCount 1 and clicking its piece raises mapCount to 2 and records the
	/// piece for level 2. It also plays mapfounded_5 and pauses on the Next dialog, with the first
	/// message child left hidden. Once found, the piece stays hidden when level 2 is opened again;
	/// level 3 shows its piece, and two clicks there add only one.
	/// </summary>
	[Fact]
	public void FoundMapPieceCountsShowsItsMessageAndGoesAfterIt () {
		GameObject level = Make ("Level");
		Make ("5", 2f, 0f, level, "Untagged", typeof(Collider2D), typeof(AudioSource), typeof(Animation), typeof(MapFounded));
		Forest (level, Dialog (Make ("Dialog"), "Skip", 0f, -3f));
		Engine.Scenes [1] = MapScene;
		PlayerPrefs.SetInt ("mapCount", 1);
		GameObject found = OpenLevel (2);
		EndDialog ("Skip");
		Assert.True (found.activeSelf);
		Click (found, GameObject.FindWithTag ("MainCamera").camera);
		Engine.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("mapCount"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level_2_MapFound"));
		Assert.Equal ("2", Text (GameObject.Find ("MapCount")));
		Assert.True (found.animation.IsPlaying ("mapfounded_5"));
		Assert.NotNull (GameObject.Find ("Next"));
		Assert.False (GameObject.FindWithTag ("mapfounded").transform.GetChild (0).gameObject.activeSelf);
		Assert.True (AppCount.PauseGame);
		EndDialog ("Next");
		Assert.False (found.activeSelf);
		Assert.False (OpenLevel (2).activeSelf);
		EndDialog ("Skip");
		GameObject next = OpenLevel (3);
		EndDialog ("Skip");
		Assert.True (next.activeSelf);
		Camera main = GameObject.FindWithTag ("MainCamera").camera;
		Click (next, main);
		Click (next, main);
		Assert.Equal (3, PlayerPrefs.GetInt ("mapCount"));
	}

	[Fact]
	public void MapButtonOpensTheMapPausedWithFoundPiecesAndClosesIt () {
		Camera ui = MakeCamera ("UiCam", 100f);
		PlayerPrefs.SetInt ("Level_1_MapFound", 1);
		GameObject map = Make ("MapView", 100f, 3f);
		GameObject loaded = Make ("MapLoaded", 100f, 3f, map);
		Renderer[] pieces = new[] { "1", "2" }.Select (n => Make (n, 100f, 3f, loaded, "Untagged", typeof(SpriteRenderer), typeof(CheckMap)).renderer).ToArray ();
		pieces [0].enabled = false;
		map.SetActive (false);
		GameObject hint = Make ("Hint", 101f, -4f, null, "botbutton", typeof(Collider2D));
		GameObject pause = Make ("Pause", 99f, -4f, null, "botbutton", typeof(Collider));
		GameObject button = Make ("Map", 100f, -4f, null, "botbutton", typeof(Collider), typeof(AudioSource), typeof(ShowMap));
		ShowMap show = button.GetComponent<ShowMap> ();
		show.UiCam = ui;
		show.Map = map;
		show.MapLoaded = loaded;
		Engine.Frame ();
		Click (button, ui);
		Engine.Frame ();
		Assert.True (AppCount.PauseGame && map.activeSelf && button.collider.enabled);
		Assert.False (hint.collider2D.enabled || pause.collider.enabled);
		Assert.Equal (new[] { true, false }, pieces.Select (r => r.enabled));
		Click (button, ui);
		Assert.False (AppCount.PauseGame || map.activeSelf);
		Assert.True (hint.collider2D.enabled && pause.collider.enabled);
	}

	/// <summary>
	/// Sets the words the end screen uses and builds its panel with children 0 Score, 1 Time, 2
	/// MapCollected, 3 Message and 4 Next. The panel starts hidden, and the tests expect
	/// GameFinalize to show it once GameOver is set.
	/// </summary>
	GameObject EndScreen () {
		foreach (string[] lang in new[] { new[] { "LANG30", "Map" }, new[] { "LANG31", "Found" }, new[] { "LANG32", "Missed" }, new[] { "LANG33", "min" }, new[] { "LANG34", "sec" }, new[] { "LANG35", "Score" }, new[] { "LANG36", "Time" } }) {
			PlayerPrefs.SetString (lang [0], lang [1]);
		}
		GameObject panel = Make ("GameOver");
		foreach (string name in new[] { "Score", "Time", "MapCollected", "Message" }) {
			Make (name, 0f, 0f, panel, "Untagged", typeof(UILabel));
		}
		Make ("Next", 0f, 0f, panel, "nextbtn");
		panel.SetActive (false);
		Make ("Finalize", 0f, 0f, null, "Untagged", typeof(GameFinalize)).GetComponent<GameFinalize> ().GameOver = panel;
		AppCount.Level = 1;
		AppCount.TotalObjectToFindTime = 300f;
		AppCount.GameOver = true;
		return panel;
	}

	static string ChildText (GameObject panel, int child) {
		return Text (panel.transform.GetChild (child).gameObject);
	}

	/// <summary>
	/// With 300 s allowed and 04:10 (250 s) on the clock, the time shown is 300 - 250 = 50 s. 250
	/// is saved as the best time and 525 as the best score, and GameOver is cleared.
	/// </summary>
	[Fact]
	public void WinFillsTheEndScreenAndSavesBests () {
		GameObject panel = EndScreen ();
		PlayerPrefs.SetInt ("Level_1_MapFound", 1);
		AppCount.GamePass = true;
		AppCount.TotalScore = 525;
		AppCount.LevelTimeRuning = "04:10";
		Engine.Frame ();
		Assert.True (panel.activeSelf && panel.transform.GetChild (4).gameObject.activeSelf);
		Assert.Equal ("Score : 525", ChildText (panel, 0));
		Assert.Equal ("Time : 00 min 50 sec ", ChildText (panel, 1));
		Assert.Equal ("Map : Found", ChildText (panel, 2));
		Assert.Equal (525, PlayerPrefs.GetInt ("Level_1_BestScore"));
		Assert.Equal (250, PlayerPrefs.GetInt ("Level_1_BestTime"));
		Assert.False (AppCount.GameOver);
	}

	[Fact]
	public void LoseSaysTryAgainHidesNextAndKeepsBetterBests () {
		GameObject panel = EndScreen ();
		PlayerPrefs.SetInt ("Level_1_BestScore", 600);
		PlayerPrefs.SetInt ("Level_1_BestTime", 260);
		AppCount.TotalScore = 100;
		AppCount.LevelTimeRuning = "04:00";
		Engine.Frame ();
		Assert.Equal ("You Lose Try Again", ChildText (panel, 3));
		Assert.Equal ("Map : Missed", ChildText (panel, 2));
		Assert.False (panel.transform.GetChild (4).gameObject.activeSelf);
		Assert.Equal (600, PlayerPrefs.GetInt ("Level_1_BestScore"));
		Assert.Equal (260, PlayerPrefs.GetInt ("Level_1_BestTime"));
	}

	/// <summary>
	/// 125 s is 2 min 5 s, and 04:10 is 250 s. Both classes give the same text, each ending in a
	/// space.
	/// </summary>
	[Fact]
	public void TimeHelpersFormatAndParseClockTimes () {
		PlayerPrefs.SetString ("LANG33", "min");
		PlayerPrefs.SetString ("LANG34", "sec");
		Assert.Equal ("02 min 05 sec ", LevelCont.TimeFormateConverterFromInt (125));
		Assert.Equal ("02 min 05 sec ", GameFinalize.TimeFormateConverterFromInt (125));
		Assert.Equal ("04 min 10 sec ", LevelCont.TimeFormateConverterFromString ("04:10"));
		Assert.Equal ("04 min 10 sec ", GameFinalize.TimeFormateConverterFromString ("04:10"));
		Assert.Equal (250, LevelCont.TimeConvertedIntoSecFromString ("04:10"));
		Assert.Equal (250, GameFinalize.TimeConvertedIntoSecFromString ("04:10"));
	}

	// Loads the level play scene (4), counting each build of it.
	void Level4 () {
		Engine.Scenes [4] = () => loads++;
		Application.LoadLevel (4);
		Engine.Frame ();
	}

	// A button of this type on the UI, clicked, then the given time played.
	void Press (int type, GameObject parent = null, float run = 0.2f) {
		Camera ui = MakeCamera ("UiCam", 100f);
		Make ("AddMob", 0f, 0f, null, "Untagged", typeof(GoogleMobileAdsDemoScript));
		if (GameObject.Find ("SoundBox") == null) {
			Object.DontDestroyOnLoad (Make ("SoundBox"));
		}
		GameObject b = Make ("Button", 100f, 0f, parent, "Untagged", typeof(Collider), typeof(AudioSource), typeof(ButtonController));
		b.GetComponent<ButtonController> ().UiCam = ui;
		b.GetComponent<ButtonController> ().TypeObject = type;
		Engine.Frame ();
		Click (b, ui);
		Engine.Run (run);
	}

	/// <summary>
	/// A run of 0 shows the state just after the click: no reload yet and hintAvail 0. Within 0.2 s
	/// scene 4 is built again, hints come back from HinttoSet and XCounter is reset. The report is
	/// matched on its end because the Android bridge logs "Android", the class name, then the
	/// method call.
	/// </summary>
	[Fact]
	public void RetryWaitsForTheClickThenReloadsWithHintsRestoredAndReports () {
		Level4 ();
		PlayerPrefs.SetInt ("HinttoSet", 3);
		PlayerPrefs.SetInt ("XCounter", 4);
		AppCount.LevelName = "Beach";
		Press (1, run: 0f);
		Assert.Equal (0, AppCount.hintAvail);
		Assert.Equal (1, loads);
		Engine.Run (0.2f);
		Assert.Equal (2, loads);
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (3, AppCount.hintAvail);
		Assert.Equal (0, PlayerPrefs.GetInt ("XCounter"));
		Assert.Contains (Engine.Log, l => l.EndsWith (".generateGAScreenView(Gamplay_Beach_Retry)"));
		Assert.True (GoogleMobileAdsDemoScript.showaddinter);
		Assert.Contains ("Interstitial is not ready yet", Engine.Log);
	}

	/// <summary>
	/// The played level's Unclocked value becomes 2 and the next level's becomes 1, the map scene
	/// (3) loads and the score goes back to 0.
	/// </summary>
	[Fact]
	public void NextClearsTheLevelAndOpensTheNextOnTheLevelMap () {
		AppCount.Level = 3;
		AppCount.TotalScore = 90;
		Press (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level_3_Unclocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level_4_Unclocked"));
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (0, AppCount.TotalScore);
	}

	[Fact]
	public void MenuDropsTheMusicAndLoadsTheMenu () {
		Press (3);
		Assert.Null (GameObject.Find ("SoundBox"));
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// The button is made under the panel, and the panel is hidden by the click. The botbuttons
	/// switched off above get their colliders back.
	/// </summary>
	[Fact]
	public void ContinueUnpausesHidesItsPanelAndGivesBotButtonsBack () {
		AppCount.PauseGame = true;
		GameObject hint = Make ("Hint", 0f, 0f, null, "botbutton", typeof(Collider2D));
		GameObject map = Make ("Map", 2f, 0f, null, "botbutton", typeof(Collider));
		hint.collider2D.enabled = map.collider.enabled = false;
		GameObject panel = Make ("PausePanel", 100f, 0f);
		Press (4, panel);
		Assert.False (AppCount.PauseGame || panel.activeSelf);
		Assert.True (hint.collider2D.enabled && map.collider.enabled);
	}

	/// <summary>
	/// Type 7 sets the Unclocked values like Next but reloads scene 4 like Retry. Type 5 sets them
	/// and goes to the menu, dropping the score and the SoundBox. Type 6 only goes to the menu,
	/// keeping the 70 points.
	/// </summary>
	[Fact]
	public void ClearAndRetryClearToMenuAndPlainMenuButtons () {
		Level4 ();
		PlayerPrefs.SetInt ("HinttoSet", 2);
		AppCount.Level = 2;
		AppCount.LevelName = "Cave";
		Press (7);
		Assert.Equal (new[] { 2, 1 }, new[] { PlayerPrefs.GetInt ("Level_2_Unclocked"), PlayerPrefs.GetInt ("Level_3_Unclocked") });
		Assert.Equal (2, loads);
		Assert.Equal (2, AppCount.hintAvail);
		Assert.Contains (Engine.Log, l => l.EndsWith (".generateGAScreenView(Gamplay_Cave_Retry)"));
		AppCount.Level = 5;
		AppCount.TotalScore = 70;
		Press (5);
		Assert.Equal (new[] { 2, 1 }, new[] { PlayerPrefs.GetInt ("Level_5_Unclocked"), PlayerPrefs.GetInt ("Level_6_Unclocked") });
		Assert.Equal (0, AppCount.TotalScore);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Null (GameObject.Find ("SoundBox"));
		AppCount.TotalScore = 70;
		Level4 ();
		Press (6);
		Assert.Equal (70, AppCount.TotalScore);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Null (GameObject.Find ("SoundBox"));
	}

	/// <summary>
	/// Close is a child of the panel and hides it. The Test object is clicked through the main
	/// camera and destroyed.
	/// </summary>
	[Fact]
	public void CloseHidesItsParentAndTestObjectGoesWhenClicked () {
		Camera ui = MakeCamera ("UiCam", 100f), main = MakeCamera ("MainCamera");
		GameObject panel = Make ("Panel", 100f, 0f);
		Make ("Close", 100f, 2f, panel, "Untagged", typeof(Collider2D), typeof(closeparent)).GetComponent<closeparent> ().UiCam = ui;
		GameObject test = Make ("Test", 0f, -2f, null, "Untagged", typeof(Collider2D), typeof(TestObject));
		Engine.Frame ();
		Click (panel.transform.GetChild (0).gameObject, ui);
		Assert.False (panel.activeSelf);
		Assert.NotNull (GameObject.Find ("Test"));
		Click (test, main);
		Assert.Null (GameObject.Find ("Test"));
	}

	/// <summary>
	/// The buttons sit at x 99 and 101. The first frame logs the NextEpisode report; type 1 opens a
	/// store page without leaving scene 0, and type 2 loads scene 1.
	/// </summary>
	[Fact]
	public void NextEpisodeReportsThenOpensTheStoreOrTheMenu () {
		Camera ui = MakeCamera ("UiCam", 100f);
		GameObject[] buttons = new[] { 1, 2 }.Select (type => {
			GameObject b = Make ("Episode" + type, 97f + type * 2f, 0f, null, "Untagged", typeof(Collider), typeof(AudioSource), typeof(LoadNextEpisode));
			b.GetComponent<LoadNextEpisode> ().UiCam = ui;
			b.GetComponent<LoadNextEpisode> ().Objecttype = type;
			return b;
		}).ToArray ();
		Engine.Frame ();
		Assert.Contains (Engine.Log, l => l.EndsWith (".generateGAScreenView(NextEpisode)"));
		Click (buttons [0], ui);
		Assert.Contains (Engine.Log, l => l.StartsWith ("OpenURL market://details?id="));
		Assert.Equal (0, Application.loadedLevel);
		Click (buttons [1], ui);
		Assert.Equal (1, Application.loadedLevel);
	}
}
