using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Listener to receive ad events.
    internal interface IAdListener
    {
        /// <summary>
        /// Each method raises one ad lifecycle event. FireAdFailedToLoad passes the reason as text.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }

    // The client interface that wraps the native DFP Mobile Ads banner API.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Sets the ad unit, size and screen position. LoadAd then fetches content into this view.
        /// </summary>
        void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }

    // The client interface that wraps the native DFP Mobile Ads interstitial API.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(String adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets a caller check whether an ad is ready before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
