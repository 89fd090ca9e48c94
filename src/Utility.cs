using UnityEngine;

/// <summary>
/// Click tests for the game's buttons and items, and the sprite swap of the level map.
/// </summary>
public class Utility {
	// True in the frame the mouse button goes down on a point that, seen through cam, lies on col.
	public static bool isClicked_2D_CustomCamera (Collider2D col, Camera cam) {
		return Input.GetMouseButtonDown (0) && col.OverlapPoint (cam.ScreenToWorldPoint (Input.mousePosition));
	}

	public static bool isClicked_2D (Collider2D col) {
		return isClicked_2D_CustomCamera (col, Camera.main);
	}

	public static bool On_Click3D_GUICAMERA (Collider col, Camera cam) {
		RaycastHit hit;
		return Input.GetMouseButtonDown (0) && col.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, Mathf.Infinity);
	}

	// An empty path clears the sprite.
	public static void ChangeSprite (SpriteRenderer sr, string path) {
		sr.sprite = Resources.Load (path, typeof(Sprite)) as Sprite;
	}
}
