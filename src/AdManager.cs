/*
 * Requests a smart banner ad at the bottom of the screen on Start, and keeps this object alive
 * across scene loads.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class AdManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		BannerView bannerView = new BannerView(
			"YOUR_AD_UNIT_ID",
			AdSize.SmartBanner,
			AdPosition.Bottom);

		AdRequest request = new AdRequest.Builder().Build();

		bannerView.LoadAd(request);
	}
	
	void Awake () {
		DontDestroyOnLoad (this);
	}
}
