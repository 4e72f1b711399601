namespace ChartboostSDK
{
	/// <summary>
	/// Errors that can occur with clicks.
	/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// The click URI is invalid.
		/// </summary>
		UriInvalid = 0,

		/// <summary>
		/// The click URI is not recognized as a Chartboost URL.
		/// </summary>
		UriUnrecognized = 1,

		/// <summary>
		/// The age gate did not pass.
		/// </summary>
		AgeGateFailure = 2,

		/// <summary>
		/// Something really bad went wrong.
		/// </summary>
		Internal = 3,
	}
}
