using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal to this assembly. Each method maps to one banner view action. The events carry
    /// plain EventArgs, except load failure, which carries AdFailedToLoadEventArgs.
    /// </summary>
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen.
        void ShowBannerView();

        // Hides the ad from the screen;
        void HideBannerView();

        // Destroys the ad.
        void DestroyBannerView();
    }
}
