namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Contains details about an in-app purchase. This interface allows you
    /// to provide users with the relevant digital content they have paid for.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product Id.
        /// </summary>
        /// <value>The product Id.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishs the purchase.
        /// </summary>
        void FinishPurchase();
    }
}
