using System;

namespace GoogleMobileAds.Api {
    /// <summary>
    /// An interface to process in-app purchases acquired through a buy button.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {
        /// <summary>
        /// This method is called after the purchase has been processed and developers
        /// have been notified. This method can be called when the user has made a purchase
        /// in the past and the app needs to review valid purchases.
        ///
        /// If the developer validated a purchase incorrectly through
        /// <see cref="IDefaultInAppPurchaseProcessor.IsValidPurchase"/>, this can be used to
        /// consume a product without crediting the purchase to the user.
        /// </summary>
        /// <param name="result">The result of the purchase</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        /// <summary>
        /// This method gives developers a chance to check the validity of a purchase
        /// before the user is credited with a purchase.
        /// </summary>
        /// <returns>true if the purchase is processed correctly; otherwise, false</returns>
        /// <param name="sku">The SKU of the purchase to validate</param>
        bool IsValidPurchase(string sku);
        /// <summary>
        /// Gets the developer's application public key for the Android platform.
        /// </summary>
        /// <value>The key as a <c>System.String</c>.</value>
        string AndroidPublicKey { get; }
    }
}
