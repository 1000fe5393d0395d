/*
 * Three Chartboost status bar options, numbered 0 to 2: Ignore, RespectButtons and Respect.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}
}
