/*
 * Logs an analytics screen view on start, then acts as a 3D button seen through the UI camera: a
 * click plays the click sound and, by Objecttype, opens a market store page (1) or loads scene 1
 * (2).
 */
using UnityEngine;

public class LoadNextEpisode : MonoBehaviour {
    public Camera UiCam;
    public int Objecttype; //1 Next Episode
    public GameObject BoxObject;
	// Use this for initialization
	void Start () {

        GoogleAnalytics.GAActivity.Call("generateGAScreenView", "NextEpisode");
        audio.volume = SoundCont.MusicVolume;
        audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.On_Click3D_GUICAMERA(collider, UiCam) == true)
        {
            audio.Play();
            if (Objecttype == 1)
            {
                string url = "market://details?id=com.examplegames.mysteryisland";
                Application.OpenURL(url);
            }
            else if (Objecttype == 2)
            {
                Application.LoadLevel(1);
            }
        }
	}

}
