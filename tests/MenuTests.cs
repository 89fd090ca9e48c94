/*
 * Drives the menu scripts (splash screens, launch counting, volume sliders, language choice and
 * the main-menu buttons) through small scenes built with Make and MakeCamera. Each test steps time
 * with Engine.Frame or Engine.Run and clicks objects through a camera with Click. It then reads
 * results from PlayerPrefs, the AppCount and SoundCont statics, Application.loadedLevel and
 * Engine.Log, which gets every Debug.Log line. Relaunch plays the part of a new app start, and
 * tests that call it rely on PlayerPrefs keeping its values across it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	static T Of<T> (GameObject go) where T : Component {
		return go.GetComponent<T> ();
	}

	/// <summary>
	/// Acts as a new start of the app: the engine is reset and a fresh AppCount object is made.
	/// Callers count on PlayerPrefs keeping its values, so launch counts and saved settings carry
	/// over.
	/// </summary>
	static void Relaunch () {
		Engine.Reset ();
		Make ("App", components: typeof(AppCount));
	}

	/// <summary>
	/// The tests use types 1 play, 2 quit box, 3 rate, 4 more games, 12 map box, 13 close, 14 exit
	/// and 15 back. The map test makes its close button Untagged, and that button still works while
	/// the map button's collider is off.
	/// </summary>
	static MainMenu Button (int type, Camera cam, float x = 0f, GameObject box = null, GameObject parent = null, string tag = "mainmenumainbtn") {
		MainMenu m = Of<MainMenu> (Make ("Btn" + type, x, 0f, parent, tag, typeof(Collider), typeof(AudioSource), typeof(MainMenu)));
		m.MenuBTNType = type;
		m.UiCam = cam;
		m.BoxObject = box;
		return m;
	}

	static GameObject Hidden (string name) {
		GameObject go = Make (name, 50f, 0f);
		go.SetActive (false);
		return go;
	}

	/// <summary>
	/// Counted from the first frame: Fate shows at once, and HG is still hidden at 1.9 s but has
	/// taken Fate's place by 2.1 s. Scene 1 loads between 3.9 s and 4.1 s.
	/// </summary>
	[Fact]
	public void SplashShowsFateThenHgThenLoadsNextScene () {
		Splash s = Of<Splash> (Make ("Splash", components: typeof(Splash)));
		s.Fate = Hidden ("Fate");
		s.HG = Hidden ("HG");
		Engine.Frame ();
		Assert.True (s.Fate.activeSelf);
		Engine.Run (1.9f);
		Assert.False (s.HG.activeSelf);
		Engine.Run (0.2f);
		Assert.False (s.Fate.activeSelf);
		Assert.True (s.HG.activeSelf);
		Engine.Run (1.8f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SplashWithAnimationLoadsNextSceneWhenAnimationStops () {
		Animation anim = Of<Animation> (Make ("Splash", components: new[] { typeof(Animation), typeof(SplahWithAnimation) }));
		anim.Play ("intro");
		Engine.Run (1f);
		Assert.Equal (0, Application.loadedLevel);
		anim.isPlaying = false;
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	static GameObject LevelOneLock () {
		GameObject lockIcon = LevelButton ("1", new Sprite ()).gameObject;
		Engine.Frame ();
		return lockIcon;
	}

	/// <summary>
	/// Before any launch, level 1 stays locked. After the first Relaunch the saved GLC is 1 but
	/// AppCount.GLC is 0, and the level opens with its sprite cleared. After the second Relaunch
	/// they are 2 and 1, so the static holds the count from before this launch.
	/// </summary>
	[Fact]
	public void LaunchesAreCountedAndLevelOneOpensAfterALaunch () {
		GameObject locked = LevelOneLock ();
		Assert.False (locked.transform.parent.gameObject.collider2D.enabled);
		Assert.NotNull (Of<SpriteRenderer> (locked).sprite);

		Relaunch ();
		Assert.Equal (0, AppCount.GLC);
		Assert.Equal (1, PlayerPrefs.GetInt ("GLC"));
		GameObject open = LevelOneLock ();
		Assert.True (open.transform.parent.gameObject.collider2D.enabled);
		Assert.Null (Of<SpriteRenderer> (open).sprite);

		Relaunch ();
		Assert.Equal (1, AppCount.GLC);
		Assert.Equal (2, PlayerPrefs.GetInt ("GLC"));
	}

	static UISlider[] Sliders (float v) {
		SoundVolCont svc = Of<SoundVolCont> (Make ("Options", components: typeof(SoundVolCont)));
		svc.MasterVol = Make ("Master", components: typeof(UISlider));
		svc.MusicVol = Make ("Music", components: typeof(UISlider));
		svc.VoiceVol = Make ("Voice", components: typeof(UISlider));
		UISlider[] s = { Of<UISlider> (svc.MasterVol), Of<UISlider> (svc.MusicVol), Of<UISlider> (svc.VoiceVol) };
		foreach (UISlider x in s) {
			x.value = v;
		}
		return s;
	}

	/// <summary>
	/// The 0.9 saved before the first launch is not applied on that launch. The values set on that
	/// launch's sliders come back on the second one, both onto new sliders made at 1 and into
	/// SoundCont's statics.
	/// </summary>
	[Fact]
	public void SavedVolumesComeBackFromTheSecondLaunchOnly () {
		PlayerPrefs.SetFloat ("MasterVol", 0.9f);
		Relaunch ();
		UISlider[] s = Sliders (1f);
		s [0].value = 0.2f;
		s [1].value = 0.4f;
		s [2].value = 0.6f;
		Engine.Frame ();
		Assert.Equal (0.2f, s [0].value);

		Relaunch ();
		s = Sliders (1f);
		Engine.Frame ();
		Assert.Equal (new[] { 0.2f, 0.4f, 0.6f }, new[] { s [0].value, s [1].value, s [2].value });
		Assert.Equal (new[] { 0.2f, 0.4f, 0.6f }, new[] { SoundCont.MasterVolume, SoundCont.MusicVolume, SoundCont.VoiceVolume });
	}

	/// <summary>
	/// The music volume equals the master value in both checks (0.7, then 0.3), not master times
	/// music. New slider values reach the statics and PlayerPrefs on the next frame.
	/// </summary>
	[Fact]
	public void SoundBoxPublishesClipsAndMusicFollowsTheSliders () {
		SoundCont sc = Of<SoundCont> (Make ("SoundBox", components: typeof(SoundCont)));
		sc.MainMenuSFX = new AudioClip { name = "menu" };
		sc.MainMenuClick = new AudioClip { name = "click" };
		UISlider[] s = Sliders (0.7f);
		AudioSource music = Of<AudioSource> (Make ("Music", components: new[] { typeof(AudioSource), typeof(SoundPlayer) }));
		Engine.Frame ();
		Assert.Same (sc.MainMenuClick, SoundCont.MainMenuClickGlobal);
		Assert.Same (sc.MainMenuSFX, music.clip);
		Assert.True (music.isPlaying);
		Assert.Equal (0.7f, music.volume);
		s [0].value = 0.3f;
		s [1].value = 0.5f;
		Engine.Frame ();
		Assert.Equal (0.3f, SoundCont.MasterVolume);
		Assert.Equal (0.5f, SoundCont.MusicVolume);
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("MasterVol"));
		Assert.Equal (0.5f, PlayerPrefs.GetFloat ("MusicVol"));
		Assert.Equal (0.3f, music.volume);
	}

	/// <summary>
	/// With only the Spanish button present, the first frames write the English texts and leave the
	/// marker where it is. Clicking the button writes the Spanish texts, saves 2 and moves the
	/// marker onto the button.
	/// </summary>
	[Fact]
	public void SpanishButtonRewritesTheTextsAndMovesTheMarker () {
		Make ("App", components: typeof(AppCount));
		Of<LanguageLoader> (Make ("LanguageController", components: typeof(LanguageLoader))).IndexSize = 77;
		GameObject marker = Make ("Marker", 100f, 3f, tag: "activelang");
		Camera cam = MakeCamera ("UiCam", 100f);
		Language es = Of<Language> (Make ("Spanish", 102f, 0f, components: new[] { typeof(Collider2D), typeof(Language) }));
		es.SelectedLanuuage = es.langint = 2;
		es.UiCam = cam;
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal ("Feedback", PlayerPrefs.GetString ("LANG2"));
		Assert.Equal ("Options", PlayerPrefs.GetString ("LANG3"));
		Assert.Equal ("Play", PlayerPrefs.GetString ("LANG0"));
		Assert.Equal ("Isabelle's… Where are you?", PlayerPrefs.GetString ("Dialog2_1"));
		Assert.Equal ("1", PlayerPrefs.GetString ("Dialogterm4_2_1_1"));
		// Keys Dialog4_7_1_6 to Dialog4_7_1_8 hold entries 48 to 50 of USA_Dialogs.
		for (int i = 6; i <= 8; i++) {
			Assert.Equal (LanguageLoader.USA_Dialogs [42 + i], PlayerPrefs.GetString ("Dialog4_7_1_" + i));
		}
		Assert.Equal (new Vector3 (100f, 3f, 0f), marker.transform.position);

		Click (es.gameObject, cam);
		Engine.Frame ();
		Assert.Equal ("Opciones", PlayerPrefs.GetString ("LANG3"));
		Assert.Equal ("Jugar", PlayerPrefs.GetString ("LANG0"));
		Assert.NotEqual ("", PlayerPrefs.GetString ("Dialog4_8_1_5"));
		Assert.Equal ("Isabelle… ¿Dónde estás? ", PlayerPrefs.GetString ("Dialog2_1"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedLanuuage"));
		Assert.Equal (es.transform.position, marker.transform.position);
	}

	[Fact]
	public void FirstLaunchMarksEnglishOnly () {
		GameObject marker = Make ("Marker", 100f, 3f, tag: "activelang");
		Language en = Of<Language> (Make ("English", 104f, 0f, components: typeof(Language)));
		Of<Language> (Make ("Spanish", 102f, 0f, components: typeof(Language))).langint = 2;
		en.langint = 1;
		Engine.Frame ();
		Assert.Equal (en.transform.position, marker.transform.position);
	}

	/// <summary>
	/// Before any launch, the saved 3 is replaced by 1 and the English texts are written. After
	/// Relaunch the 3 is kept and the Portuguese texts are written.
	/// </summary>
	[Fact]
	public void SavedLanguageIsKeptOnlyAfterALaunch () {
		PlayerPrefs.SetInt ("SelectedLanuuage", 3);
		Of<LanguageLoader> (Make ("LanguageController", components: typeof(LanguageLoader))).IndexSize = 77;
		Engine.Run (0.1f);
		Assert.Equal ("Options", PlayerPrefs.GetString ("LANG3"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedLanuuage"));

		PlayerPrefs.SetInt ("SelectedLanuuage", 3);
		Relaunch ();
		Of<LanguageLoader> (Make ("LanguageController", components: typeof(LanguageLoader))).IndexSize = 77;
		Engine.Run (0.1f);
		Assert.Equal ("Opções", PlayerPrefs.GetString ("LANG3"));
		Assert.Equal (3, PlayerPrefs.GetInt ("SelectedLanuuage"));
	}

	/// <summary>
	/// The builder reassigns cam and play on each build of scene 1, so the second click reaches the
	/// rebuilt button. Each scene change comes between 0.9 s and 1.1 s after its click, and the
	/// click clip is 1 s long. The first click goes to scene 2 and sets PFT; the next goes to scene
	/// 3.
	/// </summary>
	[Fact]
	public void PlayGoesToStoryFirstThenToMapKeepingSoundAndLanguage () {
		SoundCont.MainMenuClickGlobal = new AudioClip { length = 1f };
		Camera cam = null;
		MainMenu play = null;
		Engine.Scenes [1] = () => {
			cam = MakeCamera ("UiCam");
			play = Button (1, cam);
			Make ("SoundBox");
			Make ("SFX_All");
			Make ("LanguageController");
		};
		Application.LoadLevel (1);
		Engine.Run (0.1f);
		Click (play.gameObject, cam);
		Engine.Run (0.9f);
		Assert.Equal (1, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("PFT"));
		Assert.NotNull (GameObject.Find ("SoundBox"));
		Assert.NotNull (GameObject.Find ("SFX_All"));
		Assert.NotNull (GameObject.Find ("LanguageController"));

		Application.LoadLevel (1);
		Engine.Run (0.1f);
		Click (play.gameObject, cam);
		Engine.Run (1.1f);
		Assert.Equal (3, Application.loadedLevel);
	}

	/// <summary>
	/// The click turns off both buttons' colliders at once. Assert.Single with a value checks that
	/// exactly one log line equals it, so there is a single interstitial request in the half
	/// second.
	/// </summary>
	[Fact]
	public void QuitButtonOpensBoxLocksButtonsAndAsksAdMobOnce () {
		Camera cam = MakeCamera ("UiCam");
		Make ("AddMob", 50f, 0f, components: typeof(GoogleMobileAdsDemoScript));
		GameObject box = Hidden ("QuitBox");
		MainMenu quit = Button (2, cam, 0f, box);
		MainMenu other = Button (1, cam, 2f);
		Engine.Frame ();
		Click (quit.gameObject, cam);
		Assert.True (box.activeSelf);
		Assert.False (quit.collider.enabled);
		Assert.False (other.collider.enabled);
		Engine.Run (0.5f);
		Assert.True (GoogleMobileAdsDemoScript.showaddinter);
		Assert.Single (Engine.Log, "Interstitial is not ready yet");
	}

	[Fact]
	public void StoreAndQuitButtonsOpenPagesAndQuit () {
		Camera cam = MakeCamera ("UiCam");
		MainMenu rate = Button (3, cam, 0f);
		MainMenu more = Button (4, cam, 2f);
		MainMenu exit = Button (14, cam, 4f);
		Engine.Frame ();
		Click (rate.gameObject, cam);
		Click (more.gameObject, cam);
		Click (exit.gameObject, cam);
		Assert.Equal (3, Engine.Log.Count);
		Assert.StartsWith ("OpenURL market://details?id=", Engine.Log [0]);
		Assert.StartsWith ("OpenURL market://developer?id=", Engine.Log [1]);
		Assert.Equal ("Quit", Engine.Log [2]);
	}

	/// <summary>
	/// At mapCount 7 the box opens. Close gives the map button its collider back at once but hides
	/// the box only between 0.9 s and 1.1 s later. At mapCount 8 the same click loads scene 5
	/// instead.
	/// </summary>
	[Fact]
	public void MapButtonOpensBoxBelowEightMapsAndCloseGivesButtonsBackBeforeHiding () {
		SoundCont.MainMenuClickGlobal = new AudioClip { length = 1f };
		PlayerPrefs.SetInt ("mapCount", 7);
		Camera cam = MakeCamera ("UiCam");
		GameObject box = Hidden ("MapBox");
		MainMenu map = Button (12, cam, 0f, box);
		MainMenu close = Button (13, cam, 3f, box, box, "Untagged");
		Engine.Frame ();
		Click (map.gameObject, cam);
		Assert.True (box.activeSelf);
		Assert.False (map.collider.enabled);
		Engine.Frame ();
		Click (close.gameObject, cam);
		Assert.True (map.collider.enabled);
		Engine.Run (0.9f);
		Assert.True (box.activeSelf);
		Engine.Run (0.2f);
		Assert.False (box.activeSelf);

		PlayerPrefs.SetInt ("mapCount", 8);
		Click (map.gameObject, cam);
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void BackToMenuDropsTheSoundBox () {
		Camera cam = MakeCamera ("UiCam");
		GameObject sound = Make ("SoundBox");
		Object.DontDestroyOnLoad (sound);
		MainMenu back = Button (15, cam);
		Engine.Frame ();
		Click (back.gameObject, cam);
		Assert.Null (GameObject.Find ("SoundBox"));
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// Level 2 asks for one interstitial and leaves chartBoostMainMenu false. Level 1 sets the flag
	/// and asks for no second ad.
	/// </summary>
	[Fact]
	public void TouchDetectionAsksOneInterstitialOnLevelTwoAndFlagsMenuOnLevelOne () {
		Make ("AddMob", components: typeof(GoogleMobileAdsDemoScript));
		Of<TouchDetection> (Make ("Touch2", components: typeof(TouchDetection))).level = 2;
		Engine.Run (0.5f);
		Assert.Single (Engine.Log, "Interstitial is not ready yet");
		Assert.True (GoogleMobileAdsDemoScript.showaddinter);
		Assert.False (AppCount.chartBoostMainMenu);

		Of<TouchDetection> (Make ("Touch1", components: typeof(TouchDetection))).level = 1;
		Engine.Frame ();
		Assert.True (AppCount.chartBoostMainMenu);
		Assert.Single (Engine.Log, "Interstitial is not ready yet");
	}
}
