using UnityEngine;
	/// <summary>
	/// Loads the level scene and its start dialog prefab from Resources by AppCount.LevelName; both
	/// paths must exist or Instantiate gets null.
	/// </summary>
	public class InitallizeGame : MonoBehaviour {
			//THOSE LINE OF CODE WORK WITH THE GAMEOBJECT TO FIND THE GAMEOBJECT ACCORDING TO THE PLAYERPREF VALUES
	
	public static string[] LevelNames;
	public static bool showbigadd;
	public GameObject botbarref;
	bool checkcorrentitem;
	public static bool updatetime;public static float timeupdate;
	public Camera MainCam;
	void Start () {
	// Paused until something unpauses after the start dialog, so taps and the timer wait.
	AppCount.PauseGame=true;
		GameObject LevelLoad = (GameObject)Instantiate (Resources.Load ("Prefeb/Scene/"+AppCount.LevelName));
		
		GameObject DialogLoad = (GameObject)Instantiate (Resources.Load ("Prefeb/Dialog/"+AppCount.LevelName+"_Start"));
		GameObject UiMainGO = GameObject.FindWithTag ("UiMainGO");
		LevelLoad.SetActive (true);
		GameObject DialogPositionSetler=GameObject.Find("DialogPositionSetler");
		
		
		// Parenting under the UI root before setting scale and position keeps the dialog on the UI
		// layer.
		DialogLoad.transform.parent = UiMainGO.transform;
		DialogLoad.transform.localScale = new Vector3 (1f, 1f, 1f);
		DialogLoad.transform.position =DialogPositionSetler.transform.position;
		DialogLoad.SetActive (true);
		LevelLoad.name = AppCount.LevelName;
		
		}
	
		
		// Update is called once per frame
		void Update () {
			// A click on nothing while the game runs costs time: UserStats takes 5 s off the countdown.
			if (!AppCount.PauseGame && Input.GetMouseButtonDown (0)) {
				Camera UiCam = GameObject.FindWithTag ("UiCam").camera;
				Vector3 point = Input.mousePosition;
				if (Physics2D.OverlapPoint (MainCam.ScreenToWorldPoint (point)) == null && Physics2D.OverlapPoint (UiCam.ScreenToWorldPoint (point)) == null && !Physics.Raycast (UiCam.ScreenPointToRay (point))) {
					updatetime = true;
				}
			}
		}
}
