namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Controls where the banner is placed on the screen..
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Banner is placed at the top of the screen.
		/// </summary>
		Top = 0,

		/// <summary>
		/// Banner is placed at the bottom of the screen.
		/// </summary>
		Bottom = 1
	}

	/// <summary>
	/// Controls male or female options for AdRequest
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Gender is unknown for this user.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Gender is male for this user.
		/// </summary>
		Male = 1,

		/// <summary>
		/// Gender is female for this user.
		/// </summary>
		Female = 2
	}
}
