using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines an interface for the internal bridge between the C# constructs and the platform
    // implementations of Google Mobile Ads custom native templates
    internal interface ICustomNativeTemplateClient
    {
        // Returns the template ID of the ad
        string GetTemplateId();

        // Returns the image for the asset with the given name. Returns null if the asset either
        // doesn't exist, or is not an image
        byte[] GetImageByteArray(string key);

        // Returns a list of the names of all the available assets
        List<string> GetAvailableAssetNames();

        // Returns the string for the asset with the given name. Returns null if the asset either
        // doesn't exist, or is not a string
        string GetText(string key);

        // Notifies the native GAD SDK that the asset with the given name was clicked. This is where
        // the click actually gets sent
        void PerformClick(string assetName);

        // Notifies the native library that an impression has occurred, and is used to track
        // impressions in AdMob backend. This should only be called after the ad is shown to the user
        void RecordImpression();
}
}
