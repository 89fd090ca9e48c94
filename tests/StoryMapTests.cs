/*
 * Tests for the story and level-map scripts, run one at a time on the fresh engine and cleared
 * statics set up by SceneTest's constructor. Each test builds a small scene from the base helpers,
 * seeds PlayerPrefs or AppCount, then drives it with Engine.Frame, Engine.Run and clicks through a
 * camera. Assertions read label texts, sprites, collider states, AppCount statics and
 * Application.loadedLevel. Scripts see the scene only from the first frame after it is built, so
 * every test plays one before checking anything.
 */
using UnityEngine;
using Xunit;

public class StoryMapTests : SceneTest {
	/// <summary>
	/// Takes keys and values in turns, so ("LANG50", "Skip", "LANG24", "Next") stores two strings;
	/// an odd count throws at pairs[i + 1].
	/// </summary>
	static void Prefs (params string[] pairs) {
		for (int i = 0; i < pairs.Length; i += 2) {
			PlayerPrefs.SetString (pairs [i], pairs [i + 1]);
		}
	}

	/// <summary>
	/// A label whose UserStats ObjectType picks what it shows; the HUD test expects 1 to show the
	/// score, 2 the countdown, 3 the level name and 4 the hints left.
	/// </summary>
	static GameObject Hud (int type) {
		GameObject go = Label ("Hud" + type, "", null, typeof(UserStats));
		go.GetComponent<UserStats> ().ObjectType = type;
		return go;
	}

	/// <summary>
	/// Texts of the direct children in child order; every child needs a UILabel, or Text throws.
	/// </summary>
	static string[] Texts (GameObject parent) {
		string[] texts = new string[parent.transform.childCount];
		for (int i = 0; i < texts.Length; i++) {
			texts [i] = Text (parent.transform.GetChild (i).gameObject);
		}
		return texts;
	}

	// Registers the level and dialog prefabs of "Forest", builds the UI root and plays InitallizeGame's first frame.
	static GameObject StartLevel (GameObject level, GameObject dialog, Camera main) {
		Forest (level, dialog);
		GameObject root = LevelRoot (main);
		Engine.Frame ();
		// The root is returned so tests can reach the dialog that InitallizeGame places under it.
		return root;
	}

	[Fact]
	public void SkipDialogFinishesTypingShowsNextLineAndEndLoadsNextScene () {
		// LANG50 and LANG24 are the skip button's two captions, "Skip" while a line types and
		// "Next" once it is done.
		Prefs ("LANG50", "Skip", "LANG24", "Next");
		Camera ui = MakeCamera ("UiCam");
		Make ("BotBar", tag: "BotBar");
		GameObject dialog = Make ("Dialog");
		GameObject first = Line ("1", "Hello there", dialog), second = Line ("2", "How are you", dialog, false);
		Line ("3", "EndHere", dialog, false);
		GameObject skip = Make ("Skip", 0, -3, dialog, "Untagged", typeof(Collider2D), typeof(UILabel), typeof(AudioSource), typeof(SkipDialog));
		Engine.Frame ();
		// A click while the first line is still typing leaves the caption as "Skip" and the text
		// unfinished; the next frame completes it.
		Click (skip, ui);
		Assert.Equal ("Skip", Text (skip));
		Assert.NotEqual ("Hello there", Text (first));
		Engine.Frame ();
		Assert.Equal ("Hello there", Text (first));
		Click (skip, ui);
		Assert.Equal ("Next", Text (skip));
		Assert.False (first.activeSelf);
		Assert.True (second.activeSelf);
		// After one second of typing the second line, the caption is back to "Skip".
		Engine.Run (1);
		Assert.Equal ("Skip", Text (skip));
		Assert.Equal (0, Application.loadedLevel);
		// The only line left is "EndHere", so this click is expected to load scene 1 instead of
		// showing it.
		Click (skip, ui);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void DialogTermShowsItsKeysTextAndSwipeCharacterTheSpeaker () {
		// The pref keys below join the loaded scene, AppCount.Level and Lastplayedlevel with each
		// object's name, so these three values must be set before the first frame.
		Application.LoadLevel (4);
		Engine.Frame ();
		AppCount.Level = 2;
		PlayerPrefs.SetInt ("Lastplayedlevel", 3);
		Prefs ("Dialog4_2_1_a", "zero", "Dialogterm4_2_1_a", "2", "Dialog4_b", "one", "Dialog5_3_2_c", "two", "Dialogterm5_3_2_c", "4",
			"LANG24", "three", "Dialog88_Hints_e", "five");
		SwipeCharacter speaker = Make ("Speaker", 0, 0, null, "Untagged", typeof(UI2DSprite), typeof(SwipeCharacter)).GetComponent<SwipeCharacter> ();
		speaker.FeMaleChr2 = new Sprite ();
		speaker.Monster = new Sprite ();
		GameObject hints = Make ("Hints");
		// Types 0, 1, 3 and 5 are expected to read "zero", "one", "three" (LANG24) and "five"; "e"
		// must sit under an object named "Hints".
		GameObject[] terms = { Label ("a", "", null, typeof(DialogTerm)), Label ("b", "", null, typeof(DialogTerm)),
			Label ("d", "", null, typeof(DialogTerm)), Label ("e", "", hints, typeof(DialogTerm)) };
		int[] types = { 0, 1, 3, 5 };
		for (int i = 0; i < 4; i++) {
			terms [i].GetComponent<DialogTerm> ().type = types [i];
		}
		Engine.Frame ();
		Assert.Equal (new[] { "zero", "one", "three", "five" }, System.Array.ConvertAll (terms, Text));
		Assert.Same (speaker.FeMaleChr2, speaker.GetComponent<UI2DSprite> ().sprite2D);
		// Added after the first frame, so the second frame starts it; its term value "4" goes with
		// the Monster sprite, as "2" goes with FeMaleChr2.
		GameObject success = Label ("c", "", null, typeof(DialogTerm));
		success.GetComponent<DialogTerm> ().type = 2;
		Engine.Frame ();
		Assert.Equal ("two", Text (success));
		Assert.Same (speaker.Monster, speaker.GetComponent<UI2DSprite> ().sprite2D);
	}

	[Fact]
	public void LockIconShowsLockedOpenAndPlayedLevels () {
		Sprite lockSprite = new Sprite (), played = new Sprite ();
		Engine.AddAsset ("Map Selection/played", played);
		// Level 3 holds 1 (open) and level 4 holds 2 (played, shown with the "Map
		// Selection/played" asset); level 2 has no pref and stays locked with the lock sprite.
		PlayerPrefs.SetInt ("GLC", 1);
		PlayerPrefs.SetInt ("Level_3_Unclocked", 1);
		PlayerPrefs.SetInt ("Level_4_Unclocked", 2);
		CheckLevelStauts first = LevelButton ("1", lockSprite), locked = LevelButton ("2", lockSprite);
		CheckLevelStauts open = LevelButton ("3", lockSprite), done = LevelButton ("4", lockSprite);
		Engine.Frame ();
		Assert.False (locked.transform.parent.gameObject.collider2D.enabled);
		Assert.Same (lockSprite, locked.GetComponent<SpriteRenderer> ().sprite);
		foreach (CheckLevelStauts level in new[] { first, open, done }) {
			Assert.True (level.transform.parent.gameObject.collider2D.enabled);
		}
		Assert.Null (first.GetComponent<SpriteRenderer> ().sprite);
		Assert.Null (open.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (played, done.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void LockIconRechecksOnlyWhenMapSelectionIsEnabled () {
		CheckLevelStauts icon = LevelButton ("5", new Sprite ());
		Collider2D button = icon.transform.parent.gameObject.collider2D;
		Engine.Frame ();
		// Set after the first frame, so nothing changes until enablemapselection asks for a
		// recheck, which then clears the flag.
		PlayerPrefs.SetInt ("Level_5_Unclocked", 1);
		Engine.Frame ();
		Assert.False (button.enabled);
		icon.enablemapselection = true;
		Engine.Frame ();
		Assert.True (button.enabled);
		Assert.Null (icon.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (icon.enablemapselection);
	}

	[Fact]
	public void LevelClickFillsTooltip () {
		Prefs ("LANG33", "min", "LANG34", "sec", "LANG31", "Found", "LANG32", "Missing");
		// 125 seconds is 2 min 5 s, shown zero-padded with a trailing space as "02 min 05 sec ".
		PlayerPrefs.SetInt ("Level_7_BestTime", 125);
		PlayerPrefs.SetInt ("Level_7_BestScore", 340);
		PlayerPrefs.SetInt ("Level_7_MapFound", 1);
		Camera main = MakeCamera ("MainCamera");
		GameObject tip = Make ("CGTL");
		foreach (string name in new[] { "Levelname", "Level", "BestTime", "BestScore", "MapCollected" }) {
			Label (name, "", tip);
		}
		tip.SetActive (false);
		LevelCont[] buttons = new LevelCont[2];
		for (int i = 0; i < 2; i++) {
			// Buttons stand 3 units apart so each click hits one collider; level 8 has no MapFound
			// pref and shows "Missing".
			buttons [i] = Make ((7 + i).ToString (), 3 * i, 0, null, "Untagged", typeof(Collider2D), typeof(AudioSource), typeof(LevelCont)).GetComponent<LevelCont> ();
			buttons [i].LevelNumber = 7 + i;
			buttons [i].LevelName = "Forest";
			buttons [i].CGTL = tip;
		}
		Engine.Frame ();
		Click (buttons [0].gameObject, main);
		Assert.True (tip.activeSelf);
		Assert.Equal (new[] { "Forest", "7", "02 min 05 sec ", "340", "Found" }, Texts (tip));
		Assert.Equal (7, AppCount.Level);
		Click (buttons [1].gameObject, main);
		Assert.Equal ("Missing", Texts (tip) [4]);
	}

	[Fact]
	public void PlayButtonSetsUpLevelAndLoadsNextSceneAfterClickSound () {
		// A 1-second click sound: the scene has not loaded at 0.9 s and has loaded by 1.1 s.
		SoundCont.ClickSoundGlobal = new AudioClip { length = 1f };
		Camera ui = MakeCamera ("UiCam", 100);
		LoadGame play = Make ("Play", 100, 0, null, "Untagged", typeof(Collider), typeof(AudioSource), typeof(LoadGame)).GetComponent<LoadGame> ();
		play.PlayType = Label ("Level", "7");
		play.LevelName = Label ("Levelname", "Forest");
		play.UiCam = ui;
		// Dif 2 is expected to set 120 seconds to find the objects, and HinttoSet becomes
		// AppCount.hintAvail.
		play.Dif = 2;
		play.HinttoSet = 3;
		Engine.Frame ();
		Click (play.gameObject, ui);
		Assert.Equal (3, AppCount.hintAvail);
		Assert.Equal (120f, AppCount.TotalObjectToFindTime);
		Assert.Equal ("Forest", AppCount.LevelName);
		Engine.Run (0.9f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelStartLoadsLevelAndDialogAndStaysPausedUntilDialogEnds () {
		Camera main = MakeCamera ("MainCamera"), ui = MakeCamera ("UiCam", 100);
		GameObject hint = Make ("Hint", 100, -4, Make ("BotBar", tag: "BotBar"));
		// Child 0 of the root is DialogPositionSetler and child 1 is the dialog, moved to its
		// position (100, 1, 0).
		Transform shown = StartLevel (Make ("Level"), Dialog (Make ("Dialog"), "Skip", 0, -3), main).transform.GetChild (1);
		Assert.Equal (new Vector3 (100, 1, 0), shown.position);
		Assert.NotNull (GameObject.Find ("Forest"));
		Assert.True (AppCount.PauseGame);
		Assert.False (hint.activeSelf);
		Engine.Run (1);
		Assert.True (AppCount.PauseGame);
		Assert.False (hint.activeSelf);
		// Child 2 of the dialog is the Skip button made after lines "1" and "2"; ending the dialog
		// unpauses and shows the hint.
		Click (shown.GetChild (2).gameObject, ui);
		Assert.False (AppCount.PauseGame);
		Assert.True (hint.activeSelf);
		Assert.True (MapFounded.CheckAnimationGlobal);
	}

	[Fact]
	public void ItemListMakesEveryChildFindableAndListsTenOfThem () {
		MakeCamera ("MainCamera");
		// Twelve items but ten list labels, so only the first ten names in ObjectOnListGlobal get
		// a label and an activeinlistcount of 1.
		GameObject items = Make ("ActoveObjects", components: typeof(ActiveObejcts));
		for (int i = 1; i <= 12; i++) {
			Make ("Item_" + i, 0, 0, items, "Untagged", typeof(TouchObject), typeof(Collider2D), typeof(SpriteRenderer));
		}
		GameObject list = Make ("ActiveList", components: typeof(ActiveobjectListCont));
		for (int i = 0; i < 10; i++) {
			Label ("L" + i, "", list);
		}
		Engine.Frame ();
		string[] names = ActiveObejcts.ObjectOnListGlobal;
		Assert.Equal (12, names.Length);
		for (int i = 0; i < 12; i++) {
			TouchObject item = items.transform.GetChild (i).GetComponent<TouchObject> ();
			int at = System.Array.IndexOf (names, item.gameObject.name);
			Assert.True (at >= 0 && item.ActiveInGame == 1 && item.ActiveInScroller == 1 && item.Score == 10 && item.audio != null);
			Assert.Equal (at < 10 ? 1 : 0, item.activeinlistcount);
			if (at < 10) {
				// Labels show names with underscores as spaces, e.g. "Item_3" becomes "Item 3".
				Assert.Equal (item.gameObject.name.Replace ("_", " "), Text (list.transform.GetChild (at).gameObject));
			}
		}
	}

	[Fact]
	public void HudShowsScoreCountdownLevelNameAndHintsLeft () {
		AppCount.TotalObjectToFindTime = 62;
		AppCount.LevelName = "Forest";
		AppCount.hintAvail = 3;
		AppCount.TotalScore = 40;
		GameObject[] hud = { Hud (1), Hud (2), Hud (3), Hud (4) };
		Engine.Frame ();
		// The score label stays empty until scorechanged is raised, and the hint label keeps "3"
		// after hintAvail drops until hintchanged.
		Assert.Equal (new[] { "", "01:01", "Forest", "3" }, System.Array.ConvertAll (hud, Text));
		AppCount.hintAvail = 2;
		UserStats.scorechanged = true;
		Engine.Run (2);
		Assert.Equal (new[] { "40", "00:59", "Forest", "3" }, System.Array.ConvertAll (hud, Text));
		UserStats.hintchanged = true;
		Engine.Frame ();
		Assert.Equal ("2", Text (hud [3]));
		// Sixty more seconds pass zero, which ends the game as lost and pauses it.
		Engine.Run (60);
		Assert.True (AppCount.GameOver);
		Assert.True (AppCount.PauseGame);
		Assert.False (AppCount.GamePass);
	}

	[Fact]
	public void CountdownHoldsWhilePaused () {
		AppCount.TotalObjectToFindTime = 2;
		AppCount.PauseGame = true;
		GameObject clock = Hud (2);
		Engine.Run (5);
		// Paused, five seconds go by and the clock still shows its start value.
		Assert.Equal ("00:02", Text (clock));
		Assert.False (AppCount.GameOver);
	}

	[Fact]
	public void ClickOnNothingWhilePlayingCostsFiveSeconds () {
		Camera main = MakeCamera ("MainCamera"), ui = MakeCamera ("UiCam", 100);
		GameObject button3D = Make ("Pause", 103, -4, null, "Untagged", typeof(Collider));
		GameObject button2D = Make ("Hint", 97, -4, null, "Untagged", typeof(Collider2D));
		AppCount.TotalObjectToFindTime = 62.5f;
		GameObject clock = Hud (2);
		TextMesh minus = Make ("TimeMinus", 0, 0, null, "Untagged", typeof(TextMesh), typeof(DetectTime)).GetComponent<TextMesh> ();
		GameObject level = Make ("Level");
		Make ("Item", 2, 0, level, "Untagged", typeof(Collider2D));
		StartLevel (level, Make ("Dialog"), main);
		Assert.True (AppCount.PauseGame);
		AppCount.PauseGame = false;
		// (-3, 3) misses the item at (2, 0), so a click there counts as clicking on nothing.
		Vector3 nothing = new Vector3 (-3, 3, 0);
		ClickAt (nothing, main);
		Engine.Frame ();
		// 62.5 s less the 5-second penalty shows as "00:57".
		Assert.Equal ("00:57", Text (clock));
		Assert.Equal ("- 5", minus.text);
		Engine.Run (2.1f);
		Assert.Equal (" ", minus.text);
		// Clicks on the item, the 3D and 2D UI buttons, and a miss while paused cost no time, so
		// the clock only falls to "00:54".
		Click (GameObject.Find ("Item"), main);
		Click (button3D, ui);
		Click (button2D, ui);
		AppCount.PauseGame = true;
		ClickAt (nothing, main);
		AppCount.PauseGame = false;
		Engine.Run (0.5f);
		Assert.Equal (" ", minus.text);
		Assert.Equal ("00:54", Text (clock));
		ClickAt (nothing, main);
		Engine.Run (1f);
		// A second miss within a second adds to the shown penalty, "- 10", and restarts its timer:
		// 1.5 s later it still shows, and it clears only after 2.1 s.
		ClickAt (nothing, main);
		Engine.Run (1.5f);
		Assert.Equal ("- 10", minus.text);
		Engine.Run (0.6f);
		Assert.Equal (" ", minus.text);
	}
}
