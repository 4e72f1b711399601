/*
 * Boolean flags, one per native ad kind, for choosing which kinds to request.
 */
namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
