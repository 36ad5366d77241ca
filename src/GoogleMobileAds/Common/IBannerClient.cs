using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Defines an interface for the internal bridge between the C# constructs and the platform
    // implementations of Google Mobile Ads banner ads.
    internal interface IBannerClient
    {
        // A callback that is fired when an ad succesfully loads.
        event EventHandler<EventArgs> OnAdLoaded;

        // A callback that is fired when an ad fails to load, with the associated error message.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // A callback that is fired when the ad will open an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // A callback that is fired when the user is about to return to the application after
        // clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // A callback that is fired when the user will leave the app to visit an external view
        // associated with an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the banner view and loads the specified ad asynchronously. If the ad fails to
        // load, OnAdFailedToLoad fires instead of OnAdLoaded.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad using the specified ad request as defined by the Google Mobile Ads SDK.
        // The resulting ad will automatically be displayed upon loading.
        void LoadAd(AdRequest request);

        // Shows a banner view.
        void ShowBannerView();

        // Hides a banner view.
        void HideBannerView();

        // Destroys a banner view.
        void DestroyBannerView();
    }
}
