namespace GoogleMobileAds.iOS
{
    /// <summary> Ad types that can be requested from the Native based ad networks. </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// All three flags are false in a new instance, so none is set by default.
        /// </summary>
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
