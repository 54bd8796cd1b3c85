// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network is reached. Only what was cached
// can be shown; a rewarded video shown completes at once and is no longer cached.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public enum CBPIDataUseConsent
    {
        Unknown,
        NoBehavioral,
        YesBehavioral
    }

    public static class Chartboost
    {
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
#pragma warning disable 67, 414
        public static event Action<CBLocation, string> didFailToLoadRewardedVideo;
#pragma warning restore 67
        private static HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
        private static HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();
        internal static CBPIDataUseConsent consent;

        public static void cacheInterstitial(CBLocation location)
        {
            // Caching succeeds at once in this stub, whereas Chartboost downloads the ad
            // asynchronously and can fail.
            interstitials.Add(location);
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitials.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            interstitials.Remove(location);
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            rewardedVideos.Add(location);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return rewardedVideos.Contains(location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (rewardedVideos.Remove(location) && didCompleteRewardedVideo != null)
            {
                // The reward passed is always 0 in this stub, whereas Chartboost passes the reward
                // amount set for the location.
                didCompleteRewardedVideo(location, 0);
            }
        }

        public static void setPIDataUseConsent(CBPIDataUseConsent consent)
        {
            Chartboost.consent = consent;
        }

        internal static void Reset()
        {
            didCompleteRewardedVideo = null;
            didFailToLoadRewardedVideo = null;
            interstitials.Clear();
            rewardedVideos.Clear();
            consent = CBPIDataUseConsent.Unknown;
        }
    }
}
