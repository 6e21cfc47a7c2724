namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Specifies a user's gender for ad targeting.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Indicates that the user's gender is unknown.
		/// </summary>
		Unknown,

		/// <summary>
		/// Indicates that the user is male.
		/// </summary>
		Male,

		/// <summary>
		/// Indicates that the user is female.
		/// </summary>
		Female
	}
}
