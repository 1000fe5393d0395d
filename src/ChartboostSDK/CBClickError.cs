/*
 * Values naming why a Chartboost click failed, from invalid URIs to internal errors.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
