// Stand-in for NGUI (a paid Unity asset, not in any registry): the widgets the game's scripts
// read and write, UILabel, UISlider and UI2DSprite, hold their values and draw nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class UI2DSprite : MonoBehaviour {
	public Sprite sprite2D;
	public Color color = Color.white;
}
