using UnityEngine;

/// <summary>
/// Shows the combo multiplier from PlayerPrefs "XCounter" as "x N", or a blank space when zero.
/// </summary>
public class XCounter : MonoBehaviour {
		public static bool update;
		public static int X_Bonus;
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
				if (update) {
						// Read from PlayerPrefs, so the combo carries over between levels and
						// sessions until a miss resets it.
						if (PlayerPrefs.GetInt ("XCounter") > 0) {
								this.gameObject.GetComponent<UILabel> ().text = "x " + PlayerPrefs.GetInt ("XCounter").ToString();
						} else {
								this.gameObject.GetComponent<UILabel> ().text = " "; 
						}
			update=false;
				}

		}
}
