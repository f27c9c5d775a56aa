namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad position. Used to position the BannerView on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The declaration order fixes each member's integer value, starting at zero.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
