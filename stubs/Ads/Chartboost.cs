// Stand-in for the Chartboost plug-in: not Chartboost. No network: it holds an interstitial for a
// location only after cacheInterstitial for it, and writes each step to the engine stand-in's log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation
    {
        MainMenu,
        GameScreen,
        GameOver,
        Quit,
    }

    public enum CBImpressionError
    {
        NoAdFound,
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;
        public static event Action<CBLocation> didCacheInterstitial;

        /// <summary>The stand-in caches only on request.</summary>
        public static void setAutoCacheAds(bool autoCacheAds)
        {
        }

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
            Debug.Log("Chartboost cached " + location);
            didCacheInterstitial?.Invoke(location);
        }

        /// <summary>A cached ad is shown and closed; without one the load fails.</summary>
        public static void showInterstitial(CBLocation location)
        {
            if (!cached.Remove(location))
            {
                Debug.Log("Chartboost has no ad for " + location);
                didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
                return;
            }
            Debug.Log("Chartboost shown and closed " + location);
            didCloseInterstitial?.Invoke(location);
        }
    }
}
