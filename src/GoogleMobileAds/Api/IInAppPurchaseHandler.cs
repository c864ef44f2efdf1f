namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implement this interface to provide the parameters for in-app purchase
    /// experiences through <see cref="Api.InterstitialAd"/>.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        /// <value>Your Android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Called when an in-app purchase is finished.
        /// </summary>
        /// <param name="result">Contains details about the in-app purchase and
        /// allows you to call FinishPurchase() once you are done processing
        /// the purchase.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the purchase is valid.
        /// </summary>
        /// <returns><c>true</c>, if the SKU is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">The SKU to evaluate.</param>
        bool IsValidPurchase(string sku);
    }
}
