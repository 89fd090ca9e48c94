/*
 * Fills this object's UILabel once at start with dialog text stored in PlayerPrefs, and the public
 * type field decides which lookup key is built. Types 0 and 2 also read a paired character index
 * and pass it to SwipeCharacter through its static fields, which changes the speaker sprite. Type
 * 3 reads one fixed text key, and type values not handled here leave the label unchanged.
 */
using UnityEngine;

public class DialogTerm : MonoBehaviour {
	
	private string CSV_ID;
	public int type;
	void Start () {
		print ("Dialog" + CSV_ID);
		//Type 0 IS GAME SCREEN LOAD
				if (type == 0) {
						// The key joins the scene index, the current level and this object's name.
						// For example, scene 2, level 5 and object Line1 give 2_5_1_Line1, which
						// is then read as Dialog2_5_1_Line1 and Dialogterm2_5_1_Line1.
						CSV_ID = Application.loadedLevel.ToString () + "_" + AppCount.Level.ToString () + "_1_" + gameObject.name;
						gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("Dialog" + CSV_ID);
						SwipeCharacter.charactertype = int.Parse (PlayerPrefs.GetString ("Dialogterm" + CSV_ID));
						SwipeCharacter.characterchange = true;
				} else if (type == 1) {
						CSV_ID = (Application.loadedLevel).ToString () + "_" + gameObject.name;
						gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("Dialog" + CSV_ID);
				}		
		//Type 2 IS SUCCESS SCREEN LOAD
				else if (type == 2) {
						// Uses the same pattern with _2_, but takes the next scene's index and the
						// saved Lastplayedlevel instead of the current ones.
						CSV_ID = (Application.loadedLevel + 1).ToString () + "_" + PlayerPrefs.GetInt ("Lastplayedlevel").ToString () + "_2_" + gameObject.name;
						print ("CSV_ID vlaues are here <> " + CSV_ID);
						gameObject.GetComponent<UILabel> ().text = (PlayerPrefs.GetString ("Dialog" + CSV_ID));
						SwipeCharacter.charactertype = int.Parse (PlayerPrefs.GetString ("Dialogterm" + CSV_ID));
						SwipeCharacter.characterchange = true;
				} else if (type == 3) {
						gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetString ("LANG24");
				}	
				//THIS IS FOR HINT DESCRIPTION
				else if (type == 5) {
						// Hint texts are keyed by the fixed prefix 88, then the parent's name,
						// then this object's name.
						CSV_ID = "88" + "_" + gameObject.transform.parent.gameObject.name + "_" + gameObject.name;	
						gameObject.GetComponent<UILabel> ().text = (PlayerPrefs.GetString ("Dialog" + CSV_ID));
				}
		}
	
		
	// Update is called once per frame
	void Update () {
	
	}
}
