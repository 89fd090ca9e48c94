/*
 * Item the player must find. A valid click removes its entry from the on-screen list, lowers the
 * items-left count, updates the combo counter and score, and then turns on a fly phase. In that
 * phase the item moves to a fixed corner, spawns a floating score text and a marker, and destroys
 * itself half a second later. The movetoscore flag splits Update between the click phase and the
 * fly phase.
 */
using UnityEngine;

public class TouchObject : MonoBehaviour {
	public int Score,ActiveInGame,ActiveInScroller,activeinlistcount;private Camera  CameraToGet;
	GameObject ScoreHLClone;
	bool clickobject;
	bool movetoscore;
	bool finddistance;
	float distancefinded;
	bool loadscoreadded;
	GameObject ScoreHL;GameObject objectfindani;
	int xcountercheck;
	bool objectfinded;
	bool minuslevelcount;
	// Use this for initialization
	void Start () {
		finddistance = true;
			clickobject = true;
			loadscoreadded = true;
		CameraToGet=GameObject.FindWithTag("MainCamera").camera;
		this.audio.volume = SoundCont.MusicVolume;
		this.audio.clip=SoundCont.CorrectItemFindGlobal;
		objectfinded=true;
	}
	
	// Update is called once per frame
	void Update () {
		if (!movetoscore) {
			// A click counts only when both ActiveInGame and ActiveInScroller are 1 and the item
			// was not already taken.
			if (!AppCount.PauseGame && clickobject && Utility.isClicked_2D_CustomCamera (this.collider2D, CameraToGet) && ActiveInGame == 1 && ActiveInScroller == 1) {
				this.audio.Play();
				xcountercheck=0;
				GameObject ActiveObjectList = GameObject.Find ("ActiveList");
				int NumberOfObjects = ActiveObjectList.transform.childCount;
				for (int i = 0; i < NumberOfObjects; i++) {
						string Name = ActiveObjectList.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text.Replace (" ", "_");
						if (Name == this.gameObject.name) {
								// The count is not lowered below zero.
								if (AppCount.TotalItemLeft > 0) {
										AppCount.TotalItemLeft -= 1;
								}
						Destroy (ActiveObjectList.transform.GetChild (i).gameObject);
						}
				}

				// Listed items extend the XCounter streak kept in PlayerPrefs and earn a bonus.
				// For example, Score 10 with the streak rising to 2 gives 10+15+2*5 = 35. Other
				// items reset the streak and keep their base Score.
				if (activeinlistcount == 1) {
					objectfinded=false;
					PlayerPrefs.SetInt("XCounter",PlayerPrefs.GetInt("XCounter")+1);
					XCounter.update=true;
					Score = Score+15+(PlayerPrefs.GetInt("XCounter"))*5;
				}
				else {
					PlayerPrefs.SetInt("XCounter",0);
					XCounter.update=true;
				}
				// Unparenting lets the item move freely, and turning off the collider stops a
				// second click.
				this.transform.parent = null;
				this.gameObject.collider2D.enabled = false;
				ItemLeft.CheckUpdated = true;


				clickobject = false;
				movetoscore = true;
				AppCount.TotalScore+=Score;
				
			}
		}
		else {
			Vector3 toVector=new Vector3(-4.38f,3.43f,0);
			if(finddistance){
					this.renderer.sortingLayerName="A";
					this.renderer.sortingOrder=500;
					distancefinded=Vector3.Distance(this.transform.position,toVector);
					finddistance=false;
			}
			// The step is one thirtieth of the starting distance, so the item reaches the corner
			// in about 30 frames whatever its start point.
			this.transform.position=Vector3.MoveTowards(this.transform.position,toVector,distancefinded/30);
			if(Vector3.Distance(this.transform.position,toVector)<=0f){
				// The score text, marker and sound are spawned once, even though arrival is
				// detected on every later frame until the item is destroyed.
				if(loadscoreadded){
						GameObject ParenttoAdd = GameObject.FindWithTag ("MoveToParent");
						ScoreHL = (GameObject)Instantiate (Resources.Load ("Prefeb/ScoreHL"));
						ScoreHL.transform.position = ParenttoAdd.transform.position;
						ScoreHL.GetComponent<TextMesh> ().text = "+ " + Score.ToString ();
						this.gameObject.renderer.enabled=false;
						objectfindani = (GameObject)Instantiate (Resources.Load("Prefeb/itemfind"), this.transform.position, this.gameObject.transform.rotation);
						objectfindani.transform.position =  new Vector3(ScoreHL.transform.position.x,ScoreHL.transform.position.y-0.2f,ScoreHL.transform.position.z);
					Destroy(this.gameObject.GetComponent<AudioSource>());
						ScoreHL.AddComponent<AudioSource>();
						ScoreHL.audio.volume = SoundCont.MusicVolume;
						ScoreHL.audio.clip=SoundCont.CorrectItemFindGlobal;
						ScoreHL.audio.Play();
						loadscoreadded=false;
				}
				UserStats.scorechanged=true;
				Destroy (this.gameObject, 0.5f);
				Destroy (ScoreHL, 0.5f);
				
				Destroy (objectfindani, 0.5f);
			}
		}
	}

}
