using UnityEngine;

public class SoundPlayer : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        audio.clip = SoundCont.MainMenuSFXGlobal;
		audio.Play();
    }
	
	// Update is called once per frame
	void Update () {
		// Reread every frame so slider changes apply at once.
		audio.volume = SoundCont.MasterVolume;
	}
}
