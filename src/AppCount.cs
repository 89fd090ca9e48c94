using UnityEngine;

/// <summary>
/// Holds the game's shared state. Sits on an object of the first scene and counts launches: GLC is
/// the number of launches before this one, and "GLC" is saved one higher.
/// </summary>
public class AppCount : MonoBehaviour {
	public static int GLC;
	public static int Level;
	public static string LevelName;
	public static string LevelTimeRuning;
	public static float TotalObjectToFindTime;
	public static int TotalScore;
	public static int TotalItemLeft;
	public static int hintAvail;
	public static int LanguageSelected;
	public static bool LanguageChanged;
	public static bool PauseGame;
	public static bool GameOver;
	public static bool GamePass;
	public static bool FinishTypeing;
	public static bool LoadObjectToList;
	public static bool FirstTimePlaying;
	public static bool ShowAddBig;
	public static bool chartBoostMainMenu;
	public static bool showBestTime,showBestScore,showMapCollected,showSceenName;

	void Awake () {
		GLC = PlayerPrefs.GetInt ("GLC");
		PlayerPrefs.SetInt ("GLC", GLC + 1);
	}
}
