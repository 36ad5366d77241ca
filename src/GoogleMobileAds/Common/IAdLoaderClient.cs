using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal, so it is visible only inside this assembly and implementations must live alongside
    /// it.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Called when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a custom native template ad has been received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Send request to load ads, specifying the ad types (other then APP_INSTALL) using an
        // AdRequest object.
        void LoadAd(AdRequest request);
    }
}
