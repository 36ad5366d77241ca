namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum containing the types of native ads supported by DFP.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so it is both 0 and the default.
        /// </summary>
        CustomTemplate
    }
}
