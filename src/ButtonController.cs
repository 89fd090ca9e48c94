/*
 * A UI button: a click through UiCam plays the click sound, then after the clip's length runs the
 * action chosen by TypeObject. A click also sets AppCount.ShowAddBig, and while that flag is set
 * Update tries each frame to show a Chartboost interstitial, falling back to the "AddMob" AdMob
 * object. Only the Chartboost path clears the flag. Most actions reset the shared level state
 * through ResetLevelGeneric, save progress in PlayerPrefs and load a scene; one instead resumes a
 * paused game.
 */
using UnityEngine;
using System.Collections;

public class ButtonController : MonoBehaviour {
    public Camera UiCam;
    // 1 = Reset
    // 4 = Continue
    public int TypeObject;
    // Use this for initialization
    void Start () {
		// Takes the volume and clip that SoundCont's statics hold at this moment.
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
    }
	
	// Update is called once per frame
	void Update () {
        if (AppCount.ShowAddBig)
        {
            if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu)) {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
                AppCount.ShowAddBig = false;
            }
            else
            {
                // ShowAddBig stays true on this path, so the fallback runs again on each frame for
                // as long as Chartboost has no interstitial for MainMenu.
                GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                GoogleMobileAdsDemoScript.showaddinter = true;
            }
        }
        if (Utility.On_Click3D_GUICAMERA(collider, UiCam))
        {
            AppCount.ShowAddBig = true;
            StartCoroutine(ButtonActivity());
        }
	}
    IEnumerator ButtonActivity()
    {
        // The click plays first; the action runs only after a wait as long as the click clip.
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        // Retry: restores the hint count from "HinttoSet", zeroes "XCounter", reloads the current
        // scene and logs a retry screen view.
        if (TypeObject == 1)
        {
            ResetLevelGeneric();
            AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
            PlayerPrefs.SetInt("XCounter", 0);
			Application.LoadLevel(Application.loadedLevel);
            GoogleAnalytics.GAActivity.Call("generateGAScreenView", "Gamplay_" + AppCount.LevelName + "_Retry");
        }
        else if (TypeObject == 2)
        {
            // Marks the current level 2 and the next level 1 under "Level_N_Unclocked". With Level
            // 4 this writes Level_4_Unclocked = 2 and Level_5_Unclocked = 1, then loads scene 3.
            ResetLevelGeneric();
            PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
            PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
            PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_Unclocked", 2);
            PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1).ToString() + "_Unclocked", 1);
            Application.LoadLevel(3);
        }
        else if (TypeObject == 3)
        {
            // Destroys the "SoundBox" and "SFX_All" objects before loading scene 1.
            ResetLevelGeneric();
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));
            Application.LoadLevel(1);
        }
        else if (TypeObject == 4)
        {
            // Resumes: unpauses, hides this button's parent panel and turns colliders back on for
            // every "botbutton" object. "Hint" has a 2D collider and the rest have 3D ones.
            AppCount.PauseGame = false;
            gameObject.transform.parent.gameObject.SetActive(false);
            GameObject[] bots = GameObject.FindGameObjectsWithTag("botbutton");
            for (int i = 0; i < bots.Length; i++)
            {
                if (bots[i].gameObject.name == "Hint")
                {
                    bots[i].gameObject.collider2D.enabled = true;
                }
                else
                {
                    bots[i].gameObject.collider.enabled = true;
                }
            }
        }
        else if (TypeObject == 5)
        {
            // Saves progress as type 2 does, then leaves to scene 1 as type 3 does.
            ResetLevelGeneric();
            PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
            PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
            PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_Unclocked", 2);
            PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1).ToString() + "_Unclocked", 1);
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));
            Application.LoadLevel(1);
        }
        else if (TypeObject == 6)
        {
            // Returns to scene 1 without resetting the level state or saving progress.
            Destroy(GameObject.Find("SoundBox"));
            Destroy(GameObject.Find("SFX_All"));
            Application.LoadLevel(1);
        }
        else if (TypeObject == 7)
        {
            // Saves progress as type 2 does, then reloads the current scene as type 1 does.
            ResetLevelGeneric();
            AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
            PlayerPrefs.SetInt("Lastplayedlevel", AppCount.Level);
            PlayerPrefs.SetString("Lastplayedlevelname", AppCount.LevelName);
            PlayerPrefs.SetInt("Level_" + AppCount.Level.ToString() + "_Unclocked", 2);
            PlayerPrefs.SetInt("Level_" + (AppCount.Level + 1).ToString() + "_Unclocked", 1);
            PlayerPrefs.SetInt("XCounter", 0);
            Application.LoadLevel(Application.loadedLevel);
            GoogleAnalytics.GAActivity.Call("generateGAScreenView", "Gamplay_" + AppCount.LevelName + "_Retry");
        }
    }
    /// <summary>
    /// Clears the game-over, pause and pass flags and the score, and sets ItemLeft.counter to 0
    /// with CheckUpdated so ItemLeft picks up the change.
    /// </summary>
    void ResetLevelGeneric()
    {
        AppCount.GameOver = false;
        AppCount.PauseGame = false;
        AppCount.GamePass = false;
        AppCount.TotalScore = 0;
        ItemLeft.counter = 0;
        ItemLeft.CheckUpdated = true;
    }
}
