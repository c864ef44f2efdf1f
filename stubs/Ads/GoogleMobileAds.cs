// Stand-in for the AdMob plug-in's API: not AdMob. No network: a request brings a blank ad at once,
// and each step is written to the engine stand-in's log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Debug.Log("AdMob banner " + adUnitId + " at " + position);
        }

        public void LoadAd(AdRequest request) => Debug.Log("AdMob banner " + adUnitId + " loaded");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> AdLoaded;
        /// <summary>
        /// This stub never raises AdFailedToLoad, AdClosing, AdClosed or AdLeftApplication, so
        /// their handlers never run here; the AdMob plug-in raises them on failure, on closing and
        /// on leaving the app.
        /// </summary>
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Debug.Log("AdMob interstitial " + adUnitId + " loaded");
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        /// <summary>Opens the loaded ad; another needs another LoadAd.</summary>
        public void Show()
        {
            loaded = false;
            Debug.Log("AdMob interstitial " + adUnitId + " shown");
            AdOpened?.Invoke(this, EventArgs.Empty);
        }
    }
}
