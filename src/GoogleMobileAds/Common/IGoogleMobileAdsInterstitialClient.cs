#define NETFX_CORE

using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// InterstitialClient decouples the native c# code from Unity so it can be tested.
    /// See API documentation in GoogleMobileAds.Api.GoogleMobileAds for descriptions of the methods.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
