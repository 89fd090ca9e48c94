// Stand-in for the Chartboost ad service's Unity SDK: there is no ad network here, so no
// interstitial is ever cached; a request to show one is only logged.
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation MainMenu = new CBLocation ("Main Menu");
		readonly string location;

		CBLocation (string location) {
			this.location = location;
		}

		public override string ToString () {
			return location;
		}
	}

	public static class Chartboost {
		public static bool hasInterstitial (CBLocation location) {
			return false;
		}

		public static void showInterstitial (CBLocation location) {
			Debug.Log ("Chartboost interstitial at " + location);
		}
	}
}
