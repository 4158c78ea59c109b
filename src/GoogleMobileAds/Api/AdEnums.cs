namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Banner position.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is value zero, so an unset Gender reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
