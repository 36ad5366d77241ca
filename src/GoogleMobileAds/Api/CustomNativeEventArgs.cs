using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event args that contain the custom native template ad that was received or the reason it
    /// failed to load.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the custom native template.
        /// </summary>
        public CustomNativeTemplateAd nativeAd
        {
            // Public setter, so whoever raises the event fills this in after construction.
            get;
            set;
        }
    }
}
