// Stand-in for Google Mobile Ads (AdMob) for Unity: the ad size and request types that the
// project's client interfaces name, and the interstitial script on the "AddMob" object. There is
// no ad network here, so no interstitial is ever loaded.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdSize {
	}

	public class AdRequest {
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public static bool showaddinter;

	public void ShowInterstitial () {
		print ("Interstitial is not ready yet");
	}
}
