namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for any ad type that supports mediation.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// One hook per ad event; only the failure hook carries a reason message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
