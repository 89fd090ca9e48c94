/*
 * Hint button. A click while the game runs and hints remain picks a random item still on the list,
 * spends a hint and flies a marker prefab from FindHint to that item. The flags spawnmarker,
 * movemarker and markerarrived carry the run across frames in that order. hintready blocks new
 * clicks until the marker arrives. The picked objects are kept in the static ActiveListGOArray.
 */
using UnityEngine;

public class HintGo : MonoBehaviour {
	private Camera CameraToGet;
	public static GameObject[] ActiveListGOArray;
	public string[] ListedObjectNames;
	bool spawnmarker,movemarker,hintready,markerarrived;
	int randno;
	public GameObject FindHint;
	GameObject objectfindani;
	Vector3 t_pos;
	// Use this for initialization
	void Start () {
		CameraToGet = GameObject.FindWithTag ("UiCam").camera;
		this.audio.volume = SoundCont.MusicVolume;
		this.audio.clip=SoundCont.ClickSoundGlobal;
		hintready = true;
	}
	
	// Update is called once per frame
	void Update () {
		// All four conditions must hold. hintready stays false while a marker is moving, so a
		// second click cannot start another run.
		if (hintready && !AppCount.PauseGame && Utility.isClicked_2D_CustomCamera (this.collider2D, CameraToGet) && AppCount.hintAvail > 0) {
			GameObject MainCamera = GameObject.FindWithTag ("MainCamera");
			// Resets the main camera to size 3.6 at the origin before the marker is placed.
			MainCamera.camera.orthographicSize = 3.6f;
			MainCamera.transform.position = new Vector3 (0f,0f, -10f);
			this.audio.Play();
			print ("Working With Camera");
			GameObject ActiveObjectList = GameObject.Find ("ActiveList");
			int NumberOfObjects = ActiveObjectList.transform.childCount;
			if (NumberOfObjects > 0) {
				int NumberOfActiveCount = GameObject.Find ("ActoveObjects").transform.childCount;
				ListedObjectNames = new string[NumberOfObjects];
				ActiveListGOArray = new GameObject[NumberOfObjects];
				for (int i = 0; i < NumberOfObjects; i++) {
					// List labels use spaces where scene object names use underscores. Each label
					// is matched by name against the children of ActoveObjects, and if several
					// children match, the last one is kept.
					string Name = ActiveObjectList.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text.Replace (" ", "_");
					ListedObjectNames [i] = Name;	
					for (int j = 0; j < NumberOfActiveCount; j++) {
						if (ListedObjectNames [i] == GameObject.Find ("ActoveObjects").transform.GetChild (j).gameObject.name) {
							ActiveListGOArray [i] = GameObject.Find ("ActoveObjects").transform.GetChild (j).gameObject;
						}
					}
				}
				// An entry whose label matched no scene object stays null, so the pick moves on
				// to the next entry that has one.
				randno=Random.Range(0,ActiveListGOArray.Length);
				for (int k = 0; k < NumberOfObjects && ActiveListGOArray [randno] == null; k++) {
					randno = (randno + 1) % NumberOfObjects;
				}
				spawnmarker = ActiveListGOArray [randno] != null;
			}
			// Spent only when a marker run starts; an empty list leaves the hint and the button.
			if (spawnmarker) {
				// A hint is spent only after a target was found. When the count reaches zero, the
				// button is faded to alpha 0.3.
				AppCount.hintAvail-=1;
				if(AppCount.hintAvail==0){
					Color childcolor=this.gameObject.GetComponent<UI2DSprite>().color;
					this.gameObject.GetComponent<UI2DSprite>().color=new Color(childcolor.r,childcolor.g,childcolor.b,0.3f);
				}
				UserStats.hintchanged=true;
				hintready = false;
			}
			
		}
		if (spawnmarker) {
			print("print the object name which is not loading properly <> "+ActiveListGOArray[randno].gameObject.name);
			int ChildCount=ActiveListGOArray[randno].gameObject.transform.childCount;
			objectfindani = (GameObject)Instantiate(Resources.Load("Prefeb/itemfind"), FindHint.transform.position, this.gameObject.transform.rotation);
					
			// Each pass overwrites t_pos, so only the last child's position, moved 0.2 down,
			// becomes the target.
			for(int i=0;i<ChildCount;i++){
				Vector3 ObjectPos=ActiveListGOArray[randno].gameObject.transform.GetChild(i).gameObject.transform.position;
				t_pos =  new Vector3(ObjectPos.x,ObjectPos.y-0.2f,ObjectPos.z);
			}
			movemarker=true;
			spawnmarker=false;
		}
		if (movemarker) {
			// The marker moves 0.1 units per frame. MoveTowards lands exactly on the target, so
			// the distance check reaches zero.
			objectfindani.transform.position = Vector3.MoveTowards (objectfindani.transform.position, t_pos, 0.1f);
			if(Vector3.Distance(objectfindani.transform.position,t_pos)<=0f){
					movemarker=false;
				// The marker stays visible for 1.5 s at the target before it is destroyed.
				Destroy(objectfindani,1.5f);
				markerarrived=true;
			}
		}
		// markerarrived is handled in the same frame and opens the button for the next hint.
		if (markerarrived) {
			hintready=true;
			markerarrived=false;
			
		}
	}
	
}
