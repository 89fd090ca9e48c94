/*
 * With level 1 it sets AppCount.chartBoostMainMenu. With level 2 it makes a single interstitial
 * attempt on the first Update, using Chartboost if one is cached and otherwise AdMob through
 * "AddMob". Both paths clear loadadd, so there is one attempt for each load of this object.
 */
using UnityEngine;
using ChartboostSDK;

public class TouchDetection : MonoBehaviour {
    public int level;
    bool loadadd;
	// Use this for initialization
	void Start () {
        if (level == 1)
        {
            AppCount.chartBoostMainMenu = true;
        }
        else if (level == 2)
        {
            loadadd = true;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (loadadd)
        {
            if (Chartboost.hasInterstitial(CBLocation.MainMenu))
            {
                Chartboost.showInterstitial(CBLocation.MainMenu);
                loadadd = false;
            }
            else {
                GameObject.Find("AddMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
                GoogleMobileAdsDemoScript.showaddinter = true;
                loadadd = false;
            }
        }
	}
}
