// Stand-in for Chartboost: shows nothing and reaches no network; a shown interstitial closes at once.
using System;

namespace ChartboostSDK
{
	/// <summary>
	/// Where in the game an ad is shown.
	/// </summary>
	public class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation();
	}

	/// <summary>
	/// Chartboost interstitials.
	/// </summary>
	public static class Chartboost
	{
		public static event Action<CBLocation> didCloseInterstitial;

		public static void cacheInterstitial(CBLocation location)
		{
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: interstitial shown");
			Chartboost.didCloseInterstitial?.Invoke(location);
		}
	}
}
