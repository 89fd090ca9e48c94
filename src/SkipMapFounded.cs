/*
 * Steps through dialogue lines that are siblings of this button under its parent and are found by
 * names counting up from "2". Start hides the bottom bar's children and pauses the game. Clicks
 * alternate between two states: the first finishes typing the current line at once, and the second
 * hides it, fades in the next line after 0.3 s and advances counter. AppCount.FinishTypeing moves
 * to the second state without a click. A line whose text is "EndHere" ends the sequence: it
 * triggers MapFounded.CheckAnimationGlobal, disables this button, restores the bottom bar and
 * unpauses.
 */
using UnityEngine;
using System.Collections;

public class SkipMapFounded : MonoBehaviour {

    GameObject BarObject;
    GameObject BotBar;
    int counter;
    public int SceneType;
    bool loadnextlevelonend;
    int countset;
    int CounterChangeAction = 0;
    Camera Cam;
    GameObject LineObject;
    bool checklast;
    Color LineColor;
    // Use this for initialization
    void Start () {
        Cam = GameObject.FindWithTag("UiCam").camera;
        BotBar = GameObject.FindWithTag("BotBar").gameObject;
        for (int x = BotBar.transform.childCount,i = 0; i < x; i++) {
            BotBar.transform.GetChild(i).gameObject.SetActive(false);
        }
        AppCount.PauseGame = true;
        BarObject = gameObject.transform.parent.gameObject;
        // counter names the next line to show; the line being typed is the sibling just before it
        // in the hierarchy.
        counter = 2;
        countset = 1;
        CounterChangeAction = 0;
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;
    }
	
	// Update is called once per frame
	void Update () {
        if (Utility.isClicked_2D_CustomCamera(collider2D, Cam))
        {
            audio.Play();
            // State 0 finishes the current line and switches the button text to the "LANG50"
            // string.
            if (CounterChangeAction == 0) {
                for (int x = BarObject.transform.childCount,i = 0; i < x; i++)
                {
                    if (BarObject.transform.GetChild(i).gameObject.name == counter.ToString())
                    {
                        // A rate of 10000 chars per second with no fade or new-line delay makes
                        // the typewriter finish almost at once.
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 10000;
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().fadeInTime = 0;
                        BarObject.transform.GetChild(i - 1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine = 0;
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
                        CounterChangeAction = 1;
                    }
                }
            } else if (CounterChangeAction == 1) {
                // Set back to 0 first, so the next click again finishes typing.
                CounterChangeAction = 0;
                for (int x = BarObject.transform.childCount,i = 0; i < x; i++)
                {
                    if (BarObject.transform.GetChild(i).gameObject.name == counter.ToString())
                    { 
                    gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
                    BarObject.transform.GetChild(i - 1).gameObject.SetActive(false);
                    BarObject.transform.GetChild(i).gameObject.SetActive(true);
                    LineColor = BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color;
                    // The new line starts at alpha 0, and loadnextline restores alpha 1 after 0.3
                    // s. LineObject and LineColor carry the line between these calls.
                    BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color = new Color(LineColor.r, LineColor.g, LineColor.b, 0);
                    LineObject = BarObject.transform.GetChild(i).gameObject;
                    Invoke("loadnextline", .3f);
                    BarObject.transform.GetChild(i).gameObject.SetActive(true);
                            // "EndHere" marks the last line; its text is blanked instead of shown.
                            if (BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text == "EndHere") {
                                BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text = " ";
                                MapFounded.CheckAnimationGlobal = true;
                                print(counter.ToString() + " == " + x.ToString());
                                this.gameObject.GetComponent<UILabel>().text = string.Empty;
                                checklast = true;
                            this.collider2D.enabled = false;
                                for (int a = BotBar.transform.childCount,b = 0; b < a; b++) {
                                    BotBar.transform.GetChild(b).gameObject.SetActive(true);
                                }
                                AppCount.PauseGame = false;
                            }
                    }
                }
                // Both counters advance on every state-1 click, even when no child matched.
                countset++;
                counter = counter + 1;
            }
        }
        // When typing finishes on its own, this skips to state 1 unless the last line was reached.
        // The flag is consumed either way.
        if (AppCount.FinishTypeing) {
            if (!checklast) {
            CounterChangeAction = 1;
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
            }
            AppCount.FinishTypeing = false;

        }
        
	}
    void loadnextline() {
        LineObject.GetComponent<UILabel>().color = new Color(LineColor.r, LineColor.g, LineColor.b, 1);
    }

    /// <summary>
    /// Loads the next scene index only if FinishTypeing is set when the coroutine starts.
    /// </summary>
    IEnumerator loadnextlevel() {

        if (AppCount.FinishTypeing) {
            yield return new WaitForSeconds(0);
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
