using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is used by InAppPurchaseCallback for passing in app to a
    /// developer-provided handler that processes the in-app purchase request.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Invoked when the developer can apply the purchase and can deduct it from
        /// the user's balance.
        /// </summary>
        /// <param name="result">In app purchase result.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Invoked by the SDK to figure out if it can pause the game.
        /// This is usually to check if external billing process is coming
        /// into place.
        /// </summary>
        /// <param name="sku">SKU product ID string.</param>
        bool FireIsValidPurchase(string sku);
    }
}
