using UnityEngine;

/// <summary>
/// The player's current Android activity, which takes the analytics screen-view reports.
/// </summary>
public class GoogleAnalytics {
	public static AndroidJavaObject GAActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
}
