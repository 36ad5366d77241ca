namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing the ad position when requesting to show a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad will appear at the top, centered horizontally.
        /// </summary>
        Top,

        /// <summary>
        /// Ad will appear at the bottom, centered horizontally.
        /// </summary>
        Bottom,

        /// <summary>
        /// Ad will appear at the top, aligned with the left edge.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Ad will appear at the top, aligned with the right edge.
        /// </summary>
        TopRight,

        /// <summary>
        /// Ad will appear at the bottom, aligned with the left edge.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Ad will appear at the bottom, aligned with the right edge.
        /// </summary>
        BottomRight
    }

    /// <summary>
    ///  Gender values.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Explicit values keep the numbers fixed if members are reordered. Unknown is 0, the
        /// default for an unset field.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
