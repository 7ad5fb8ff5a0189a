namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of a banner ad view or native express ad view
    /// </summary>
    public enum AdPosition
    {
		/// <summary>
		/// Top of screen.
		/// </summary>
        Top = 0,

		/// <summary>
		/// Bottom of screen.
		/// </summary>
        Bottom = 1,

		/// <summary>
		/// Top left of screen.
		/// </summary>
        TopLeft = 2,

		/// <summary>
		/// Top right of screen.
		/// </summary>
        TopRight = 3,

		/// <summary>
		/// Bottom left of screen.
		/// </summary>
        BottomLeft = 4,

		/// <summary>
		/// Bottom right of screen.
		/// </summary>
        BottomRight = 5,

		/// <summary>
		/// Center of screen.
		/// </summary>
        Center = 6
    }
}
