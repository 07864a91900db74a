// Stand-in for the ad service's banner sizes: the smart banner alone, as wide as the screen.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();

        public readonly int Height = 50;
    }
}
