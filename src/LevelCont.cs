using UnityEngine;

public class LevelCont : MonoBehaviour {

	public int LevelNumber;
	public string LevelName;
	
	public Camera UiCam;
	public GameObject CGTL;
	
	// Use this for initialization
	void Start () {
		audio.clip = SoundCont.ClickSoundGlobal;
		audio.volume = SoundCont.MusicVolume;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D))
		{
			print("is Level Unlocked  <> "+PlayerPrefs.GetInt("Level_"+gameObject.name+"_Unclocked").ToString());
			audio.Play();
			AppCount.Level = int.Parse(gameObject.name);
			ToolTipVisual.LevelNumber = LevelNumber;
			ToolTipVisual.LevelName = LevelName;
			CGTL.SetActive(true);
			
			int countobj = CGTL.transform.childCount;
			for (int objcount = 0;objcount<countobj ;objcount++)
			{
				// Set Level Name
				if (CGTL.transform.GetChild(objcount).gameObject.name == "Levelname"){
					CGTL.transform.GetChild(objcount).gameObject.GetComponent<UILabel>().text = LevelName;
				}
				
				// Set Level Number
				if (CGTL.transform.GetChild(objcount).gameObject.name == "Level"){
					CGTL.transform.GetChild(objcount).gameObject.GetComponent<UILabel>().text = gameObject.name;
				}
				
				// Set the BestTime ..
				if (CGTL.transform.GetChild(objcount).gameObject.name == "BestTime"){
					CGTL.transform.GetChild(objcount).gameObject.GetComponent<UILabel>().text = LevelCont.TimeFormateConverterFromInt(PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_BestTime"));
				}
				
				// Set the BestScore ..
				if (CGTL.transform.GetChild(objcount).gameObject.name == "BestScore"){
					CGTL.transform.GetChild(objcount).gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_BestScore").ToString();
				}
				
				// Update the Map + Translation Check ..
				if (CGTL.transform.GetChild(objcount).gameObject.name == "MapCollected"){
					string mapcollectedtext = string.Empty;
					print("Printing Level Number of the object <> "+PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_MapCollected").ToString());
					
					if(PlayerPrefs.GetInt("Level_"+LevelNumber.ToString()+"_MapFound")==1){
						mapcollectedtext = PlayerPrefs.GetString("LANG31");
					}else{
						mapcollectedtext = PlayerPrefs.GetString("LANG32");
					}
					
					CGTL.transform.GetChild(objcount).gameObject.GetComponent<UILabel>().text = mapcollectedtext;
				}
			}
			
			AppCount.showBestTime = true;
			AppCount.showBestScore = true;
			AppCount.showMapCollected = true;
			AppCount.showSceenName = true;
		}	
	}
	
	public static string TimeFormateConverterFromInt(int TimeInSec){
		string FormatedTime = string.Empty;
		
		int minutes	= TimeInSec / 60;
		int seconds	= TimeInSec % 60;
		
		string TimeConverted= string.Format("{0:00}:{1:00}",   minutes,   seconds);
		
		string delimiter = ":";
		string[] Splitted_Id = TimeConverted.Split(delimiter.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
        
		FormatedTime = Splitted_Id[0]+" "+PlayerPrefs.GetString("LANG33")+" "+Splitted_Id[1]+" "+PlayerPrefs.GetString("LANG34")+" "; // sec
		return FormatedTime;
	}
	
	public static string TimeFormateConverterFromString(string TimeCurrnetFormate){
		string FormatedTime = string.Empty;
		
		string delimiter = ":";
		string[] Splitted_Id = TimeCurrnetFormate.Split(delimiter.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
        
		FormatedTime = Splitted_Id[0]+" "+PlayerPrefs.GetString("LANG33")+" "+Splitted_Id[1]+" "+PlayerPrefs.GetString("LANG34")+" "; // sec
		return FormatedTime;
	}
	
	public static int TimeConvertedIntoSecFromString(string TimeCurrnetFormate){
		int FormatedTime = 0;
		
		string delimiter = ":";
		string[] Splitted_Id = TimeCurrnetFormate.Split(delimiter.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
		FormatedTime = int.Parse(Splitted_Id[0])*60 + int.Parse(Splitted_Id[1]); // sec
		return FormatedTime;
	}
}
