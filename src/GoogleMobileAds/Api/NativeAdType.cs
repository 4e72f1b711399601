using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Used to match the C# encoded flag with the platform code encoding flag
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Type param for requesting a custom template ad.
        /// </summary>
        CustomTemplate
    }
}
