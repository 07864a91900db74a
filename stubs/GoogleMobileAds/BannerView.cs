// Stand-in for the ad service's banner view: no network; LoadAd shows a placeholder banner where the ad would sit.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdSize adSize;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            int y = position == AdPosition.Bottom ? Screen.height - adSize.Height : 0;
            Debug.Log("Ad banner shown: " + adUnitId + " at " + position + " (0, " + y + ", " + Screen.width + ", " + adSize.Height + ")");
        }
    }
}
