namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Allows AdMob to automatically position the generated BannerView.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Automatically positions an ad at the top of the screen, centered horizontally.
		/// </summary>
		Top,

		/// <summary>
		/// Automatically positions an ad at the bottom of the screen, centered horizontally.
		/// </summary>
		Bottom,

		/// <summary>
		/// Automatically positions an ad in the top-left corner.
		/// </summary>
		TopLeft,

		/// <summary>
		/// Automatically positions an ad in the top-right corner.
		/// </summary>
		TopRight,

		/// <summary>
		/// Automatically positions an ad in the bottom-left corner.
		/// </summary>
		BottomLeft,

		/// <summary>
		/// Automatically positions an ad in the bottom-right corner.
		/// </summary>
		BottomRight,

		/// <summary>
		/// Automatically positions an ad centered in the screen.
		/// </summary>
		Center
	}
}
