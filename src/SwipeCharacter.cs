/*
 * Swaps this UI2DSprite among five sprites according to the static charactertype, whenever
 * characterchange is raised (for example by DialogTerm).
 */
using UnityEngine;

public class SwipeCharacter : MonoBehaviour {
	public Sprite MaleChr;
	public Sprite FeMaleChr1;
	public Sprite FeMaleChr2;
	public Sprite FeMaleChr3;
	public Sprite Monster;
	public static int charactertype;
	public static bool characterchange;
	// Use this for initialization
	void Start () {
		// Raising the flag at start applies whatever type is already set.
		characterchange = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (characterchange) {
			// Types 0 to 4 map to the five sprite fields. Any other value keeps the current sprite
			// but still clears the flag.
			if (charactertype == 0) {
				this.gameObject.GetComponent<UI2DSprite> ().sprite2D = MaleChr;
			} else if (charactertype == 1) {
				this.gameObject.GetComponent<UI2DSprite> ().sprite2D = FeMaleChr1;
				
			} else if (charactertype == 2) {
				this.gameObject.GetComponent<UI2DSprite> ().sprite2D = FeMaleChr2;
				
			} else if (charactertype == 3) {
				this.gameObject.GetComponent<UI2DSprite> ().sprite2D = FeMaleChr3;
				
			} else if (charactertype == 4) {
				this.gameObject.GetComponent<UI2DSprite> ().sprite2D = Monster;
				
			} 
			characterchange=false;
		}
	}
}
