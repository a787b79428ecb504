namespace GoogleMobileAds.Common
{
    // Interface to listen to Ad events.
    internal interface IAdListener
    {
        /// <summary>
        /// One method per ad lifecycle event; FireAdFailedToLoad carries the failure message.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
