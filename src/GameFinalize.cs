/*
 * Builds the end-of-level panel when another script raises AppCount.GameOver. It turns the
 * remaining countdown text into seconds, stores new per-level best score and best time in
 * PlayerPrefs, then shows the GameOver panel and fills its child labels by name. The static
 * helpers convert between seconds, "mm:ss" strings and localized "minutes … seconds" text, using
 * the LANG33 and LANG34 words.
 */
using UnityEngine;

public class GameFinalize : MonoBehaviour {
	
	public GameObject GameOver;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// This block does its work once per game over, because the flag is cleared at the end of
		// the block.
		if (AppCount.GameOver) {
			int SecondsLeft = TimeConvertedIntoSecFromString (AppCount.LevelTimeRuning);
			// For a 300 s level ending at "04:10" (250 s left), 50 s were taken.
			int TimeTaken = (int)AppCount.TotalObjectToFindTime - SecondsLeft;
				// PlayerPrefs.GetInt gives 0 for a missing key, so the first finished run with a
				// positive score always becomes the best score.
				if(AppCount.TotalScore>PlayerPrefs.GetInt("Level_"+AppCount.Level.ToString()+"_BestScore")){
				PlayerPrefs.SetInt("Level_"+AppCount.Level.ToString()+"_BestScore",AppCount.TotalScore);
				}
				// More seconds left is the better best time.
				if(SecondsLeft>PlayerPrefs.GetInt("Level_"+AppCount.Level.ToString()+"_BestTime")){
				PlayerPrefs.SetInt("Level_"+AppCount.Level.ToString()+"_BestTime",SecondsLeft);
			}
				// Both branches set the Score, Time and MapCollected labels in the same way. The
				// pass branch leaves the panel's message and next button as they are.
				if (AppCount.GamePass) {
						GameOver.SetActive (true);
						int ChildCount = GameOver.transform.childCount;
						for (int i = 0; i < ChildCount; i++) {
								if (GameOver.transform.GetChild (i).gameObject.name == "Score") {
										// The label shows the localized score word, a colon and
										// the total, for example "<LANG35> : 120".
										GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG35") + " : " + AppCount.TotalScore.ToString ();
								}
								if (GameOver.transform.GetChild (i).gameObject.name == "Time") {
										GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG36") + " : " + GameFinalize.TimeFormateConverterFromInt (TimeTaken);
								}
								if (GameOver.transform.GetChild (i).gameObject.name == "MapCollected") {
										// The map line shows the LANG31 text if this level's map
										// was collected, and the LANG32 text otherwise.
										if (PlayerPrefs.GetInt ("Level_" + AppCount.Level.ToString () + "_MapFound") == 1) {
												GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG30") + " : " + PlayerPrefs.GetString ("LANG31");
										} else {
												GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG30") + " : " + PlayerPrefs.GetString ("LANG32");
										}
								}
		
						}
				} else {
						GameOver.SetActive (true);
						int ChildCount = GameOver.transform.childCount;
						for (int i = 0; i < ChildCount; i++) {
			// Only the lose branch overwrites the panel message.
			if (GameOver.transform.GetChild (i).gameObject.name == "Message") {
				GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = "You Lose Try Again";
			}
								if (GameOver.transform.GetChild (i).gameObject.name == "Score") {
										GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG35") + " : " + AppCount.TotalScore.ToString (); 
								}
								if (GameOver.transform.GetChild (i).gameObject.name == "Time") {
										GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG36") + " : " + GameFinalize.TimeFormateConverterFromInt (TimeTaken);
								}
								if (GameOver.transform.GetChild (i).gameObject.name == "MapCollected") {
										if (PlayerPrefs.GetInt ("Level_" + AppCount.Level.ToString () + "_MapFound") == 1) {
												GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG30") + " : " + PlayerPrefs.GetString ("LANG31");
										} else {
												GameOver.transform.GetChild (i).gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG30") + " : " + PlayerPrefs.GetString ("LANG32");
										}
								}
						}
						// A lost level hides the button tagged nextbtn, so the player cannot go on
						// from this panel.
						GameObject.FindWithTag ("nextbtn").SetActive (false);
				}
				// Clearing the flag stops the next frame from rebuilding the panel and comparing
				// the bests again.
				AppCount.GameOver = false;		
		}
	}
	/// <summary>
	/// Turns seconds into localized text. For example, 125 gives 2 minutes and 5 seconds, formatted
	/// "02:05", split at the colon, and returned as "02 &lt;LANG33&gt; 05 &lt;LANG34&gt; " with a
	/// trailing space.
	/// </summary>
	public static string TimeFormateConverterFromInt (int TimeInSec)
		{
				string TimeConvertedFormate = string.Empty;
				int minutes = TimeInSec / 60;
				int seconds = TimeInSec % 60;
				string HoursAndMints = string.Format ("{0:00}:{1:00}", minutes, seconds);
				string delimStr = ":";
				string[] delimiter = new string[] { delimStr };
				string[] split = HoursAndMints.Split (delimiter, System.StringSplitOptions.RemoveEmptyEntries);
				TimeConvertedFormate = split [0] + " " + PlayerPrefs.GetString ("LANG33") + " " + split [1] + " " + PlayerPrefs.GetString ("LANG34") + " ";
				return TimeConvertedFormate;
		}
		/// <summary>
		/// Does the same as the int version for a string that is already "mm:ss". The string needs
		/// a colon with text on both sides.
		/// </summary>
		public static string TimeFormateConverterFromString (string TimeCurrnetFormate)
		{
				string TimeConvertedFormate = string.Empty;
				string delimStr = ":";
				string[] delimiter = new string[] { delimStr };
				string[] split = TimeCurrnetFormate.Split (delimiter, System.StringSplitOptions.RemoveEmptyEntries);
				TimeConvertedFormate = split [0] + " " + PlayerPrefs.GetString ("LANG33") + " " + split [1] + " " + PlayerPrefs.GetString ("LANG34") + " ";
				return TimeConvertedFormate;
		}
		/// <summary>
		/// Parses "mm:ss" into total seconds, for example "01:05" gives 1*60+5 = 65. Each part must
		/// be numeric for int.Parse to succeed.
		/// </summary>
		public static int TimeConvertedIntoSecFromString (string TimeCurrnetFormate)
		{
				int TimeConvertedFormate = 0;
				string delimStr = ":";
				string[] delimiter = new string[] { delimStr };
				string[] split = TimeCurrnetFormate.Split (delimiter, System.StringSplitOptions.RemoveEmptyEntries);
				TimeConvertedFormate = int.Parse (split [0]) * 60 + int.Parse (split [1]);
				return TimeConvertedFormate;
		}
}
