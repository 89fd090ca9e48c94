using UnityEngine;

/// <summary>
/// A piece of the map overlay, named after its level's number. When recheckmap is set it shows only
/// if that level's map piece was found.
/// </summary>
public class CheckMap : MonoBehaviour {
	public bool recheckmap;

	void Update () {
		if (recheckmap) {
			renderer.enabled = PlayerPrefs.GetInt ("Level_" + gameObject.name + "_MapFound") == 1;
			recheckmap = false;
		}
	}
}
