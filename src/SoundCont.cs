/*
 * Copies the clips set in the inspector into static fields in Start, so other scripts such as
 * ButtonController, SkipMapFounded and SoundPlayer can read them without a reference to this
 * component. It also holds the static volume levels that SoundVolCont writes.
 */
using UnityEngine;

public class SoundCont : MonoBehaviour {
    public AudioClip MainMenuSFX;
    public AudioClip ClickSound;

    /// <summary>
    /// Unlike the other clips, VoiceHovers has no static copy.
    /// </summary>
    public AudioClip[] VoiceHovers;

    public AudioClip MapOpen;
    public AudioClip MapClose;
    public AudioClip LevelClear;
    public AudioClip CorrectItemFind;
    public AudioClip MainMenuClick;
    public AudioClip NegativeClick;

    public static AudioClip MapOpenGlobal;
    public static AudioClip MapCloseGlobal;
    public static AudioClip LevelClearGlobal;
    public static AudioClip CorrectItemFindGlobal;
    public static AudioClip MainMenuClickGlobal;
    public static AudioClip NegativeClickGlobal;

	public static AudioClip MainMenuSFXGlobal;
	public static AudioClip ClickSoundGlobal;

    /// <summary>
    /// SoundVolCont copies these from its sliders on every frame.
    /// </summary>
    public static float MasterVolume;
    public static float MusicVolume;
    public static float VoiceVolume;
    public static bool RunInBackground;


    void Start () {
		MainMenuSFXGlobal = MainMenuSFX;
		ClickSoundGlobal = ClickSound;
        MapOpenGlobal = MapOpen;
        MapCloseGlobal = MapClose;
        LevelClearGlobal = LevelClear;
        CorrectItemFindGlobal = CorrectItemFind;
        MainMenuClickGlobal = MainMenuClick;
        NegativeClickGlobal = NegativeClick;
    }
	void Update () {
    }
}
