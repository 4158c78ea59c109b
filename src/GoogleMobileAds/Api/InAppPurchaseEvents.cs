namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        // Account for the purchase.
        void FinishPurchase();

        // The product's SKU (ID).
        string ProductId { get; }
    }

    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Receives each finished purchase; call FinishPurchase on the result to account for it.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        // Optional android public key used to verify an in
        // app purchase signature.
        string AndroidPublicKey { get; }

        // Check if the purchase is valid.
        bool IsValidPurchase(string sku);
    }
}
