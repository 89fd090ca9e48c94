using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a new engine, empty PlayerPrefs, AppCount's and the scripts' flags cleared and
/// blank clips in SoundCont; helpers to build the objects a scene holds and to click them.
/// </summary>
public abstract class SceneTest {
	protected static readonly AudioClip Blank = new AudioClip { name = "blank", length = 0.1f };

	protected SceneTest () {
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		foreach (FieldInfo f in typeof(AppCount).GetFields (BindingFlags.Public | BindingFlags.Static)) {
			f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
		}
		foreach (FieldInfo f in typeof(SoundCont).GetFields (BindingFlags.Public | BindingFlags.Static)) {
			if (f.FieldType == typeof(AudioClip)) {
				f.SetValue (null, Blank);
			}
		}
		MapFounded.CheckAnimation = MapFounded.CheckAnimationGlobal = false;
		GoogleMobileAdsDemoScript.showaddinter = false;
		SwipeCharacter.charactertype = 0;
		SwipeCharacter.characterchange = false;
		UserStats.scorechanged = UserStats.hintchanged = false;
		InitallizeGame.updatetime = false;
	}

	/// <summary>A new object in the scene, at a position, under a parent, with a tag.</summary>
	protected static GameObject Make (string name, float x = 0f, float y = 0f, GameObject parent = null, string tag = "Untagged", params Type[] components) {
		GameObject go = new GameObject (name, components);
		go.tag = tag;
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.position = new Vector3 (x, y, 0f);
		return go;
	}

	/// <summary>An orthographic camera with a tag, looking along +z from (x, y, -10).</summary>
	protected static Camera MakeCamera (string tag, float x = 0f, float y = 0f) {
		GameObject go = new GameObject (tag + "Camera", typeof(Camera));
		go.tag = tag;
		go.transform.position = new Vector3 (x, y, -10f);
		return go.camera;
	}

	/// <summary>Clicks where the object stands as seen through the camera, then plays that frame.</summary>
	protected static void Click (GameObject target, Camera cam) {
		ClickAt (target.transform.position, cam);
	}

	protected static void ClickAt (Vector3 world, Camera cam) {
		Engine.Click (cam.WorldToScreenPoint (world));
		Engine.Frame ();
	}

	/// <summary>An object with a UILabel showing the text and the other components.</summary>
	protected static GameObject Label (string name, string text, GameObject parent = null, params System.Type[] more) {
		GameObject go = Make (name, 0, 0, parent, "Untagged", typeof(UILabel));
		foreach (System.Type t in more) {
			go.AddComponent (t);
		}
		go.GetComponent<UILabel> ().text = text;
		return go;
	}

	/// <summary>A dialog line that types its text in.</summary>
	protected static GameObject Line (string name, string text, GameObject dialog, bool active = true) {
		GameObject go = Label (name, text, dialog, typeof(TypewriterEffect));
		go.SetActive (active);
		return go;
	}

	/// <summary>A level button of the level map with its lock icon, which shows the sprite until CheckLevelStauts changes it.</summary>
	protected static CheckLevelStauts LevelButton (string name, Sprite icon) {
		GameObject button = Make (name, 0, 0, null, "Untagged", typeof(Collider2D));
		GameObject lockIcon = Make ("Lock", 0, 0, button, "Untagged", typeof(SpriteRenderer), typeof(CheckLevelStauts));
		lockIcon.GetComponent<SpriteRenderer> ().sprite = icon;
		return lockIcon.GetComponent<CheckLevelStauts> ();
	}

	/// <summary>Under the parent, the lines "Hi" and "EndHere" and the SkipMapFounded button that runs them.</summary>
	protected static GameObject Dialog (GameObject parent, string button, float x, float y) {
		Line ("1", "Hi", parent);
		Line ("2", "EndHere", parent, false);
		Make (button, x, y, parent, "Untagged", typeof(Collider2D), typeof(UILabel), typeof(AudioSource), typeof(SkipMapFounded));
		return parent;
	}

	/// <summary>Registers the level and start dialog prefabs of "Forest", the level InitallizeGame is to load.</summary>
	protected static void Forest (GameObject level, GameObject dialog) {
		AppCount.LevelName = "Forest";
		Engine.AddAsset ("Prefeb/Scene/Forest", level);
		Engine.AddAsset ("Prefeb/Dialog/Forest_Start", dialog);
	}

	/// <summary>The UI root with the start dialog's place, and InitallizeGame, which loads the level and its dialog there.</summary>
	protected static GameObject LevelRoot (Camera main) {
		GameObject root = Make ("UiRoot", 100, 0, null, "UiMainGO");
		Make ("DialogPositionSetler", 100, 1, root);
		Make ("Game", components: typeof(InitallizeGame)).GetComponent<InitallizeGame> ().MainCam = main;
		return root;
	}

	protected static string Text (GameObject go) {
		return go.GetComponent<UILabel> ().text;
	}
}
