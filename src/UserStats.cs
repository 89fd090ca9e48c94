/*
 * Multipurpose HUD label whose ObjectType picks its role: 1 shows the score, 2 runs the level
 * countdown, 3 shows the level name and 4 shows the hints left. The countdown writes
 * AppCount.LevelTimeRuning for GameFinalize. It takes a 5 s penalty when InitallizeGame raises
 * updatetime, and it ends the game when time runs out.
 */
using UnityEngine;
public class UserStats : MonoBehaviour {
	public static bool scorechanged;
	public static bool hintchanged;
	public int ObjectType;
	float detecttime;
	float time;int minutes,fraction,seconds;
	// Use this for initialization
	void Start () {
		time = AppCount.TotalObjectToFindTime;
		if (ObjectType == 3) {
			this.gameObject.GetComponent<UILabel> ().text = AppCount.LevelName;
		}
		if (ObjectType == 2) {
			// Integer minutes and seconds, for example 125.7 s gives 2 and 5, shown as "02:05".
			minutes = (int)time / 60;
			seconds = (int)time % 60;
			this.gameObject.GetComponent<UILabel>().text = string.Format("{0:00}:{1:00}",minutes,seconds) ;
		}
		if(ObjectType==4){
			this.gameObject.GetComponent<UILabel>().text=AppCount.hintAvail.ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(ObjectType==1){
			if(scorechanged){
				this.gameObject.GetComponent<UILabel>().text=AppCount.TotalScore.ToString();
			}
			scorechanged=false;
		}
		if(!AppCount.PauseGame){
		     if (ObjectType == 2) {
						if (InitallizeGame.updatetime) {
								// A penalty frame takes off 5 s in place of that frame's
								// deltaTime, and adds the same 5 to the DetectTime on the
								// TimeMinus object.
								time = time - 5;
								GameObject TimeMinus = GameObject.Find ("TimeMinus").gameObject;
								TimeMinus.GetComponent<DetectTime> ().detect_time += 5;
								TimeMinus.GetComponent<DetectTime> ().change = true;
								InitallizeGame.updatetime = false;
						} else {
								time -= Time.deltaTime;
						}
			
						minutes = (int)time / 60;
						seconds = (int)time % 60;
						// The label keeps the last positive value. When time reaches zero or
						// below, the game pauses and AppCount.GameOver is raised for GameFinalize.
						if (time > 0) {
								string TimeinFormate = string.Format ("{0:00}:{1:00}", minutes, seconds);
								AppCount.LevelTimeRuning = TimeinFormate;
					
					
								this.gameObject.GetComponent<UILabel> ().text = AppCount.LevelTimeRuning;
						} else {
								AppCount.PauseGame = true;
								AppCount.GameOver = true;
						}
				} if (ObjectType == 4) {
						// Hint changes are shown only while the game is not paused.
						if (hintchanged) {
								this.gameObject.GetComponent<UILabel> ().text = AppCount.hintAvail.ToString ();
				
								hintchanged = false;
						}
				}
		}	
	}
	public string FloatToTime(int min,int sec ){
		return string.Format("{0:00}:{1:00}",min,sec) ;
	}
}
