#define NETFX_CORE

using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A BannerView represents an AdView that can be loaded and displayed to the user.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// An API to create a banner view given a valid ad unit ID, an ad size, and an
        /// ad position
        /// </summary>
        void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd (AdRequest request);

        void ShowBannerView ();

        void HideBannerView ();

        void DestroyBannerView ();
    }
}
