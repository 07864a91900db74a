#define NETFX_CORE

using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    // The Gender enum specifies values for the gender targeting attribute in
    // the AdRequest class. Set this attribute to help the AdMob network provide
    // you with the most appropriate ads when making an ad request.
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
