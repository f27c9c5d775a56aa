namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Use this enum to specify the gender attributes of the viewer.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is declared first, so it is the zero default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
