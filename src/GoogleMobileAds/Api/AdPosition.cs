namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions on the screens where an ad can be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom right of the screen.
        /// </summary>
        BottomRight
    }
}
