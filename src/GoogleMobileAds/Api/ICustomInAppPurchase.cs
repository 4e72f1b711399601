namespace GoogleMobileAds.Api {
    /// <summary>
    /// An interface defining properties and methods for in-app purchases
    /// that can be acquired through a custom implementation.
    /// </summary>
    public interface ICustomInAppPurchase {
        /// <summary>
        /// An ID for a particular product that can be offered.
        /// </summary>
        string ProductId { get; }
        /// <summary>
        /// Record the resolution of a purchase.
        /// </summary>
        /// <param name="resolution">The resolution for the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
