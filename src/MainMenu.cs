/*
 * Drives one main menu button, seen through the UI camera, whose action is picked by MenuBTNType.
 * Each frame it checks for a click, plays the menu click sound, then loads a scene, opens a market
 * page, quits, or shows or hides BoxObject. Several box-opening types disable the colliders of the
 * tagged menu buttons, and type 13 enables them again. Scene loads and box closing wait for the
 * click clip's length, so the sound finishes first.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class MainMenu : MonoBehaviour {
    
    /// <summary>
    /// Set by a type 2 click and read at the top of later frames, then cleared once an interstitial
    /// is requested, so each click asks for one ad.
    /// </summary>
    private bool loadadd=false;
    public int MenuBTNType; // 1 = PLAY
    public GameObject BoxObject;
    public Camera UiCam;
    
	// Use this for initialization
	void Start () {
        audio.clip = SoundCont.MainMenuClickGlobal;
        audio.volume = SoundCont.MusicVolume;
	}
	
	// Update is called once per frame
	void Update () {
        // Runs before the click check, so the ad is requested on the frame after the click;
        // Chartboost is used when it reports a main menu interstitial ready, otherwise the script
        // on the object named AddMob shows one.
        if ((MenuBTNType == 2) && (loadadd == true ) )
        {
            if (Chartboost.hasInterstitial(CBLocation.MainMenu))
            {
                Chartboost.showInterstitial(CBLocation.MainMenu);
                loadadd = false;
            }else{
                GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                GoogleMobileAdsDemoScript.showaddinter=true;
                loadadd = false;              
                
            }
        }
            // Read every frame so a volume change in SoundCont takes effect on this button at
            // once.
            audio.volume = SoundCont.MusicVolume;
            if (Utility.On_Click3D_GUICAMERA( gameObject.collider, UiCam ) == true )
            {
                audio.Play();
                if (MenuBTNType == 1)
                {
                    // These objects are kept alive through the coming scene load; type 15 destroys
                    // two of them before loading scene 1.
                    GameObject soundbox = GameObject.Find("SoundBox");
                    GameObject SFX_All = GameObject.Find("SFX_All");
                    GameObject langugecontroller = GameObject.Find("LanguageController");
                    DontDestroyOnLoad(soundbox);
                    DontDestroyOnLoad(SFX_All);
                    DontDestroyOnLoad(langugecontroller);
                    
                    AppCount.chartBoostMainMenu = true;
                    // GetInt gives 0 when PFT was never saved, so a first play stores 1 and loads
                    // the next scene while later plays skip one; with the menu at scene 1, a first
                    // play loads 2 and later ones load 3.
                    int FirstTimePlay = PlayerPrefs.GetInt("PFT");
                    if (FirstTimePlay > 0)
                    {
                        StartCoroutine(playgame(Application.loadedLevel + 2));
                    }
                    else
                    {
                        PlayerPrefs.SetInt("PFT", 1);
                        AppCount.FirstTimePlaying = true;
                        StartCoroutine(playgame(Application.loadedLevel + 1 ));
                    }
                }
                if (MenuBTNType == 2)
                {
                    audio.Play();
                    loadadd = true;
                    BoxObject.SetActive(true);
                   // Stops clicks on every active button tagged mainmenumainbtn while the box is
                   // open; type 13 turns them back on.
                   GameObject[] Quitbuttons = GameObject.FindGameObjectsWithTag("mainmenumainbtn");
                    foreach (GameObject button in Quitbuttons)
                    {
                        button.gameObject.collider.enabled = false;
                    }

                }
                if (MenuBTNType == 3)
                {
                    string url = "market://details?id=com.telletor.mysterymansion";
                    Application.OpenURL(url);
                }
                if (MenuBTNType == 4)
                {
                    string url = "market://developer?id=telletor";
                    Application.OpenURL(url);
                }
                if (MenuBTNType == 5)
                {
                    GameObject[] Quitbuttons = GameObject.FindGameObjectsWithTag("mainmenumainbtn");
                    foreach (GameObject button in Quitbuttons)
                    {
                        button.gameObject.collider.enabled = false;
                    }
                    BoxObject.SetActive(true);

                }
                if (MenuBTNType == 6)
                {
                    GameObject[] Quitbuttons = GameObject.FindGameObjectsWithTag("mainmenumainbtn");
                    foreach (GameObject button in Quitbuttons)
                    {
                        button.gameObject.collider.enabled = false;
                    }
                    BoxObject.SetActive(true);
                }

                if (MenuBTNType == 7)
                {
                    
                    BoxObject.SetActive(true);
                }
                
                if (MenuBTNType == 8)
                {
                    
                    BoxObject.SetActive(true);
                }
                if (MenuBTNType == 9)
                {
                    
                    BoxObject.SetActive(true);
                }
                if (MenuBTNType == 10)
                {
                    
                    BoxObject.SetActive(true);
                }
                if (MenuBTNType == 11)
                {
                    
                    BoxObject.SetActive(true);
                }
                if (MenuBTNType == 12)
                {
                   GameObject[] Quitbuttons = GameObject.FindGameObjectsWithTag("mainmenumainbtn");
                    foreach (GameObject button in Quitbuttons)
                    {
                        button.gameObject.collider.enabled = false;
                    }
                    // mapCount is 0 when unset, so the box opens until the stored count reaches 8,
                    // after which scene 5 loads directly.
                    int count = PlayerPrefs.GetInt("mapCount");
                    if (count < 8)
                    {
                        BoxObject.SetActive(true);
                    }
                    else
                    {
                        Application.LoadLevel(5);
                    }

                }
                if (MenuBTNType == 13)
                {
                    print("print time of play available <> "+audio.clip.length.ToString());
                    // The box hides only after the click clip ends, but the tagged buttons are
                    // enabled at once.
                    StartCoroutine(closebox(BoxObject));
                    GameObject[] Quitbuttons = GameObject.FindGameObjectsWithTag("mainmenumainbtn");
                    foreach (GameObject button in Quitbuttons)
                    {
                        button.gameObject.collider.enabled = true;
                    }
                }

                if (MenuBTNType == 14)
                {
                    Application.Quit();
                }
                if(MenuBTNType == 15)
                {
                    // Removes two of the objects the type 1 branch kept alive.
                    Destroy(GameObject.Find("SoundBox"));
                    Destroy(GameObject.Find("SFX_All"));
                    StartCoroutine(playgame(1));
                }
            }
	}
    /// <summary>
    /// Waits for the length of the clip set in Start before hiding the box.
    /// </summary>
    IEnumerator closebox(GameObject box)
    {
        yield return new WaitForSeconds(audio.clip.length);
        box.SetActive(false);
    }
    /// <summary>
    /// Delays the scene load by the click clip's length so the sound can finish.
    /// </summary>
    IEnumerator playgame(int level)
    {
        yield return new WaitForSeconds(audio.clip.length);
        Application.LoadLevel(level);
    }
   
}
