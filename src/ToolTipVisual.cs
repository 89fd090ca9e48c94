using UnityEngine;

public class ToolTipVisual : MonoBehaviour {

	public int DisType;
	public static int LevelNumber;
	public static string LevelName;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
