using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event args that contain the reason the ad failed to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the message summarizing the native ad failed to load event.
            /// </summary>
            public string Message { get; set; }
        }
}
