using UnityEngine;
using System.Collections;

public class LoadGame : MonoBehaviour {

	public GameObject PlayType;
	public GameObject LevelName;
	public Camera UiCam;
	public int Dif;
	public int HinttoSet;
	
	// Use this for initialization
	void Start () {
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.On_Click3D_GUICAMERA(collider,UiCam))
		{
			audio.Play();
			PlayerPrefs.SetInt("XCounter", 0);
			PlayerPrefs.SetInt("HinttoSet",HinttoSet);
			AppCount.hintAvail = PlayerPrefs.GetInt("HinttoSet");
			string PlayTypeName = PlayType.GetComponent<UILabel>().text;
			print("print the object game name "+PlayTypeName);
			int LevelNumber = int.Parse(PlayTypeName);
			AppCount.TotalObjectToFindTime = 60*Dif;
			AppCount.LevelName = LevelName.GetComponent<UILabel>().text;
			StartCoroutine(playgame(Application.loadedLevel+1));
		}
	}
	
	public int Dificulty(int TotalObjects, int dificulty, int div){
		int returnval = 0;
		returnval = (TotalObjects*dificulty)/div;
		return returnval;
	}
	IEnumerator playgame(int level)
	{
		yield return new WaitForSeconds(audio.clip.length);
		Application.LoadLevel(level);
	}
}
