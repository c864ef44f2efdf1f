using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A wrapper interface for the AdMob Interstitial ad.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Initializes the InterstitialAd.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads a new ad asynchronously.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether an interstitial ad has loaded.
        /// </summary>
        /// <returns><c>true</c> if an interstitial ad has loaded;
        /// otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the InterstitialAd on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the InterstitialAd.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets the parameters for in-app purchase experiences.
        /// </summary>
        /// <param name="listener">IInAppPurchaseListener implementation to
        /// handle in-app purchase events.</param>
        /// <param name="androidPublicKey">Your Android public key issued by
        /// the Google Play Developer Console.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                    string androidPublicKey);
    }
}
