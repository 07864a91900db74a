#define NETFX_CORE

using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum containing the supported positions for banners
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
