using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform interstitial operations. Only CreateInterstitialAd receives the ad unit id; the
    /// later calls act on the ad it made. IsLoaded lets a caller check readiness before
    /// ShowInterstitial, and SetInAppPurchaseParams passes the purchase listener and key.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether this instance is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets parameters required for processing in app purchases.
        /// </summary>
        /// <param name="listener">Handles purchase processing.</param>
        /// <param name="androidPublicKey">The Android public key used to verify the purchase is
        /// valid.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
