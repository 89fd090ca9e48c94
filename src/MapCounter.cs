/*
 * Shows the saved map count on its label at start, and refreshes the label from the static
 * mapcount when MapFounded raises mapfound, showing "0" for zero or negative counts.
 */
using UnityEngine;
public class MapCounter : MonoBehaviour {
	public static bool mapfound;
	public static int mapcount;
	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("mapCount").ToString();
		mapcount = PlayerPrefs.GetInt ("mapCount");
	
	}
	
	// Update is called once per frame
	void Update () {
		if (mapfound) {
				print("printing fucking values "+MapCounter.mapcount.ToString());
				if(mapcount>0){
				this.gameObject.GetComponent<UILabel>().text=mapcount.ToString();
				}
				else{
				this.gameObject.GetComponent<UILabel>().text="0";
				}
				mapfound=false;
		}
	}
}
