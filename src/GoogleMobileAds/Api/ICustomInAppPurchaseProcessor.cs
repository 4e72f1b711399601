namespace GoogleMobileAds.Api {
    /// <summary>
    /// An interface to handle in-app purchases acquired through
    /// an <see cref="ICustomInAppPurchase"/>.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor {
        /// <summary>
        /// Developers should process the purchased product. Once the purchased
        /// product has been properly credited to the user, developers should call
        /// <see cref="ICustomInAppPurchase.RecordResolution" /> on purchase to record
        /// the resolution status.
        /// </summary>
        /// <param name="purchase">The purchase event.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
