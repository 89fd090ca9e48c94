/*
 * Collectible map piece. It hides itself at start if this level's map is already recorded as
 * found. A click while the game runs and no animation is pending raises both the saved mapCount
 * and MapCounter's in-memory count, marks the level's map as found and shows the mapfounded
 * message. Inside that message it turns on the child named after the new count, then plays this
 * piece's animation.
 */
using UnityEngine;

public class MapFounded : MonoBehaviour {
	private Camera  CameraToGet;
	public static bool CheckAnimation,CheckAnimationGlobal;
	GameObject ShowMessage,BotBar;
	void Start () {
		CameraToGet=GameObject.FindWithTag("MainCamera").camera;
		this.audio.clip=SoundCont.MapOpenGlobal;
		if(PlayerPrefs.GetInt("Level_"+AppCount.Level.ToString()+"_MapFound")==1){
			this.gameObject.SetActive(false);
		}
	}
	
	void Update () {
		if (!AppCount.PauseGame && !CheckAnimation && Utility.isClicked_2D_CustomCamera (this.collider2D, CameraToGet)) {
			this.audio.Play();
			int MapCount = PlayerPrefs.GetInt ("mapCount");
			MapCount++;
			print (MapCount.ToString ());
			PlayerPrefs.SetInt("Level_"+AppCount.Level.ToString()+"_MapFound",1);
			MapCounter.mapcount+=1;
			PlayerPrefs.SetInt ("mapCount", MapCount);
			print (PlayerPrefs.GetInt ("mapCount"));
			MapCounter.mapfound=true;
			ShowMessage=GameObject.FindWithTag("mapfounded").gameObject ;
			ShowMessage.SetActive(true);
			int ChildCount=ShowMessage.transform.childCount;
			for(int i=0;i<ChildCount;i++){
				if(ShowMessage.transform.GetChild (i).gameObject.name==MapCount.ToString()){
					ShowMessage.transform.GetChild (i).gameObject.SetActive(true);
				}}
			this.gameObject.animation.Play("mapfounded_"+this.gameObject.name);
			// CheckAnimation blocks further clicks until CheckAnimationGlobal is raised. At that
			// point the piece hides itself and clears both flags.
			CheckAnimation=true;
		}
		if (CheckAnimationGlobal) {
			this.gameObject.SetActive(!CheckAnimation);
			CheckAnimationGlobal=false;
			CheckAnimation=false;
		}
	}
}
