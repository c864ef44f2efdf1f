namespace GoogleMobileAds.Common
{
    /// <summary>
    ///  Listener to be invoked for ad events.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// One method per ad event. Only the failure carries a message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
