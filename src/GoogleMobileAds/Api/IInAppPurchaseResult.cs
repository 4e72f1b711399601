namespace GoogleMobileAds.Api {
    /// <summary>
    /// IInAppPurchaseResult exposes a product ID and method to finish a purchase.
    /// </summary>
    public interface IInAppPurchaseResult {
        /// <summary>
        /// The product ID of a purchase.
        /// </summary>
        string ProductId { get; }
        /// <summary>
        /// Finishes a product purchase. The user will be credited with
        /// the product at this point.
        /// </summary>
        void FinishPurchase();
    }
}
