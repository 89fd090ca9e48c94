using UnityEngine;
using System.Collections;
/// <summary>
/// Shows items left and, one second after it hits zero, flags a won game over.
/// </summary>
public class ItemLeft : MonoBehaviour {
		public static int counter;
	    public  int counterminus;
		public static bool CheckUpdated;
		bool EndGame;
	public static bool EndGamePlease1,EndGamePlease;// IT WILL DECIDE WHETHER OR NOT TO SHOW BIG ADD
		// Use this for initialization
		void Start () {
				// Each level starts with as many items to find as the list shows.
				AppCount.TotalItemLeft = ActiveobjectListCont.LimitofObjectToShow;
				CheckUpdated = true;
				counterminus = 0;
				this.audio.clip=SoundCont.LevelClearGlobal;
				
		}
	
		// Update is called once per frame
		void Update () {
				if (CheckUpdated) {
						this.gameObject.GetComponent<UILabel> ().text = AppCount.TotalItemLeft.ToString ();
						CheckUpdated = false;
						if (AppCount.TotalItemLeft == 0) {
								print ("Print end the game here");
								AppCount.PauseGame = true;
								// The one-second wait lets the last item's fly-to-score play
								// before the end screen.
								StartCoroutine (GameOver ());
						}
				}
				if (EndGame) {
						// Set from Update rather than the coroutine, so GameFinalize sees both
						// flags in a later frame.
						AppCount.GameOver = true;
						AppCount.GamePass = true;
						EndGame = false;
				}
		}
	    IEnumerator GameOver(){
				yield return new WaitForSeconds (1f);
				EndGame = true;
		}
}
