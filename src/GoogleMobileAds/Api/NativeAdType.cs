namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Specifies the native ad format.
	/// </summary>
	public enum NativeAdType
	{
		/// <summary>
		/// Native custom template ad type.
		/// </summary>
		CustomTemplate
	}
}
