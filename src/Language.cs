using UnityEngine;

public class Language : MonoBehaviour {

	public int SelectedLanuuage;
	public Camera UiCam;
	public int langint;
	
	// Use this for initialization
	void Start () {
	
		// Set Toolglod Language Background With Respect to Selected Language
		if(PlayerPrefs.GetInt("GLC")==0 && langint==1){
			GameObject.FindWithTag("activelang").gameObject.transform.position = gameObject.transform.position;
		}else if(PlayerPrefs.GetInt("SelectedLanuuage")==0 && langint==1){
			GameObject.FindWithTag("activelang").gameObject.transform.position = gameObject.transform.position;
		}else if(PlayerPrefs.GetInt("SelectedLanuuage")==langint){
			GameObject.FindWithTag("activelang").gameObject.transform.position = gameObject.transform.position;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D_CustomCamera(collider2D,UiCam)){
			print("Lang Updated "+SelectedLanuuage.ToString());
			// change the background visiual to selected language ..
			AppCount.LanguageSelected = SelectedLanuuage;
			AppCount.LanguageChanged = true;
			
			GameObject.FindWithTag("activelang").gameObject.transform.position = gameObject.transform.position;
		}
	}
}
