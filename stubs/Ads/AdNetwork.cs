// Stand-in for the ad network's SDK (banner, interstitial and rewarded video ads).
// It shows nothing: each call prints a line naming the placement, and every rewarded ad is
// reported as watched through.
using UnityEngine;

namespace Ads
{
    public static class AdNetwork
    {
        public static void ShowBanner(string placement)
        {
            Debug.Log("[Ads] banner shown: " + placement);
        }

        public static void LoadInterstitial(string placement)
        {
            Debug.Log("[Ads] interstitial loaded: " + placement);
        }

        public static void ShowInterstitial(string placement)
        {
            Debug.Log("[Ads] interstitial shown: " + placement);
        }

        /// <summary>
        /// Plays a rewarded ad; onClosed gets true when it was watched through.
        /// </summary>
        public static void ShowRewarded(string placement, System.Action<bool> onClosed)
        {
            Debug.Log("[Ads] rewarded ad watched: " + placement);
            onClosed(true);
        }
    }
}
