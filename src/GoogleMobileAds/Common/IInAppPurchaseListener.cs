using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// In-App purchase listener to handle in-app purchase events.
    /// </summary>
    interface IInAppPurchaseListener
    {
        /// <summary>
        /// Passes purchase callbacks on. FireIsValidPurchase reports whether a SKU is accepted.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
