using UnityEngine;
using System.Collections;

public class SkipDialog : MonoBehaviour {

	private GameObject BarObject;
	private GameObject BotBar;
	private int counter;
	public int SceneType;
	
	private bool loadnextlevelonend;
	
	private int countset;
	
	private int CounterChangeAction;
	
	private Camera Cam;
	
	private GameObject LineObject;
	
	private bool checklast;
	
	private Color LineColor;
	// Use this for initialization
	void Start () {
	
		Cam = GameObject.FindWithTag("UiCam").camera;
		BotBar = GameObject.FindWithTag("BotBar").gameObject;
		BarObject = transform.parent.gameObject;
		counter = 2;
		countset = 1;
		CounterChangeAction = 0;
		
		audio.volume = SoundCont.MusicVolume;
		audio.clip = SoundCont.ClickSoundGlobal;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D_CustomCamera(collider2D,Cam))
		{
			audio.Play();
			if(CounterChangeAction==0){
				int ChildCount = BarObject.transform.childCount;
				for (int i = 0; i < ChildCount; i++)
				{
					if(BarObject.transform.GetChild(i).gameObject.name == counter.ToString()){
						BarObject.transform.GetChild(i-1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 10000;
						BarObject.transform.GetChild(i-1).gameObject.GetComponent<TypewriterEffect>().fadeInTime = 0f;
						BarObject.transform.GetChild(i-1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine = 0f;
						gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
						CounterChangeAction = 1;
					}
				}
			}
			else if(CounterChangeAction==1){
				CounterChangeAction = 0;
				int ChildCount = BarObject.transform.childCount;
				for (int i = 0; i < ChildCount; i++)
				{
					if(BarObject.transform.GetChild(i).gameObject.name == counter.ToString()){
						gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
						BarObject.transform.GetChild(i-1).gameObject.SetActive(false);
						LineColor = BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color;
						BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().color = new Color(LineColor.r, LineColor.g, LineColor.b, 0);
						LineObject = BarObject.transform.GetChild(i).gameObject;
						Invoke("loadnextline",0.3f);
						BarObject.transform.GetChild(i).gameObject.SetActive(true);
						if(BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text=="EndHere"){
							BarObject.transform.GetChild(i).gameObject.GetComponent<UILabel>().text = " ";
							print(counter.ToString()+" == "+ChildCount.ToString());
							checklast = true;
							gameObject.GetComponent<UILabel>().text = string.Empty;
							gameObject.collider2D.enabled = false;
							Application.LoadLevel(Application.loadedLevel+1);
						}
					}
				}
				countset++;
				counter = counter+1;
			}
		}
		
		
		if(AppCount.FinishTypeing){
			if(!checklast){
				CounterChangeAction = 1;
				gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
			}
			AppCount.FinishTypeing = false;
		}
	}
	
	IEnumerator loadnextlevel(){
		if(AppCount.FinishTypeing){
		yield return new WaitForSeconds(0f);
		Application.LoadLevel(Application.loadedLevel+1);
		}
	}
	
	void loadnextline(){
		LineObject.GetComponent<UILabel>().color = new Color(LineColor.r, LineColor.g, LineColor.b, 1);
	}
}
