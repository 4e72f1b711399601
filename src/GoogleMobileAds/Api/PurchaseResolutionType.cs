namespace GoogleMobileAds.Api {
    /// <summary>
    /// Denotes the different resolution types for an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// The purchase flow was terminated by an error.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase successfully completed.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase flow was cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase was not attempted because the product id was invalid.
        /// </summary>
        InvalidProduct
    }
}
