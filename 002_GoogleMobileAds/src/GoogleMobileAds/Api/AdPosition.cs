namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the location of a BannerView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents a location at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Represents a location at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Represents a location at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Represents a location at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Represents a location at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Represents a location at the bottom right of the screen.
        /// </summary>
        BottomRight,
    }
}
