namespace ChartboostSDK
{
/// <summary>
/// These enumerations represent possible errors that can arise from attempting to open a URI, typically
/// one relating to an advertisement.
/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// UriInvalid is 0, so a default-valued field reads as UriInvalid.
		/// </summary>
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal,
	}
}
