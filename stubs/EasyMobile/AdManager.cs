// Stand-in for EasyMobile's ads: no ad service is reached and nothing is shown; each request is
// only logged. Not EasyMobile's code.
using UnityEngine;

namespace EasyMobile
{
    public enum BannerAdPosition
    {
        Top, Bottom
    }

    public enum BannerAdSize
    {
        Banner
    }

    public static class AdManager
    {
        public static void ShowBannerAd(BannerAdPosition position, BannerAdSize size)
        {
            Debug.Log("Ad: banner " + position + " " + size);
        }

        public static void HideBannerAd()
        {
            Debug.Log("Ad: hide banner");
        }

        public static void ShowInterstitialAd()
        {
            Debug.Log("Ad: interstitial");
        }
    }
}
