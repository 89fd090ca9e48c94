/*
 * Keeps three UISliders, SoundCont's volume statics and PlayerPrefs in step. Start loads the saved
 * values into the sliders and statics; Update copies the slider values into the statics and saves
 * them on every frame.
 */
using UnityEngine;

public class SoundVolCont : MonoBehaviour {
	public GameObject MasterVol;
	public GameObject MusicVol;
	public GameObject VoiceVol;
    public GameObject RunInBackground;
    // Use this for initialization
    void Start () {
		// When GLC is 0 or less, the sliders keep their scene values, and the first Update saves
		// those values over any stored ones.
		if(AppCount.GLC > 0){
			float getvalue = PlayerPrefs.GetFloat("MasterVol");
			MasterVol.GetComponent<UISlider>().value = getvalue;
			SoundCont.MasterVolume = getvalue;
			getvalue = PlayerPrefs.GetFloat("MusicVol");
			MusicVol.GetComponent<UISlider>().value = getvalue;
			SoundCont.MusicVolume = getvalue;
			getvalue = PlayerPrefs.GetFloat("VoiceVol");
			VoiceVol.GetComponent<UISlider>().value = getvalue;
			SoundCont.VoiceVolume = getvalue;
		}
    }
	
	// Update is called once per frame
	void Update () {
		SoundCont.MasterVolume = MasterVol.GetComponent<UISlider>().value;
		SoundCont.MusicVolume = MusicVol.GetComponent<UISlider>().value;
		SoundCont.VoiceVolume = VoiceVol.GetComponent<UISlider>().value;
		PlayerPrefs.SetFloat("MasterVol",MasterVol.GetComponent<UISlider>().value);
		PlayerPrefs.SetFloat("MusicVol",MusicVol.GetComponent<UISlider>().value);
		PlayerPrefs.SetFloat("VoiceVol",VoiceVol.GetComponent<UISlider>().value);
	}
}
