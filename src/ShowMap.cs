/*
 * Toggles the map overlay each time its 3D collider is clicked through UiCam. Every click first
 * asks each child of MapLoaded to recheck through its CheckMap component, and each child needs
 * that component.
 */
using UnityEngine;

public class ShowMap : MonoBehaviour {
	public Camera UiCam;
	int Counter;public GameObject Map,MapLoaded;
	// Use this for initialization
	void Start () {
		Counter = 1;
		this.audio.volume = SoundCont.MusicVolume;
		this.audio.clip=SoundCont.ClickSoundGlobal;
	}
	// Update is called once per frame
	void Update () {
		if (Utility.On_Click3D_GUICAMERA (this.collider, UiCam)) {
			this.audio.Play();
			loadmapvalues(MapLoaded);
			// Counter starts at 1, so odd clicks open the map and pause the game, and even clicks
			// close it and resume. While the map is open, the other botbutton objects lose their
			// colliders, and the Map button keeps its own so it can close the map. Hint is the one
			// button that uses a 2D collider.
			if (IsOdd (Counter)) {
					AppCount.PauseGame=true;

						Map.SetActive (true);
						GameObject[] ToggleObject = GameObject.FindGameObjectsWithTag ("botbutton");
						for (int i = 0; i < ToggleObject.Length; i++) {
							if (ToggleObject [i].gameObject.name != "Map") {
								if (ToggleObject [i].gameObject.name == "Hint") {
										ToggleObject [i].gameObject.collider2D.enabled = false;
								} else {
										ToggleObject [i].gameObject.collider.enabled = false; 
								}
								}
						}
				} else {
				AppCount.PauseGame=false;

						Map.SetActive (false);
				GameObject[] ToggleObject = GameObject.FindGameObjectsWithTag ("botbutton");
				for (int i = 0; i < ToggleObject.Length; i++) {
					if (ToggleObject [i].gameObject.name != "Map") {
						if (ToggleObject [i].gameObject.name == "Hint") {
								ToggleObject [i].gameObject.collider2D.enabled = true;
						} else {
								ToggleObject [i].gameObject.collider.enabled = true; 
						}
						}
				}
				}
				Counter++;
		}
	}
	public static bool IsOdd (int value)
		{
				return value % 2 != 0;
		}
	void loadmapvalues(GameObject ParentObject){
		int ChildCount = ParentObject.transform.childCount;
		for (int i = 0; i < ChildCount; i++) {
			ParentObject.transform.GetChild (i).gameObject.GetComponent<CheckMap> ().recheckmap = true;
			
		}
	
	}
}
