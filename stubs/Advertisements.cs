// Stand-in for Unity Ads: shows nothing and reaches no network; a shown ad is watched to the end,
// or fails where isSupported is false.
using System;

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// How a shown ad ended.
	/// </summary>
	public enum ShowResult
	{
		Failed,
		Finished
	}

	/// <summary>
	/// What to call when a shown ad ends.
	/// </summary>
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	/// <summary>
	/// Unity Ads.
	/// </summary>
	public static class Advertisement
	{
		public static bool allowPrecache;

		public static bool isSupported = true;

		public static void Initialize(string gameId, bool testMode)
		{
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Unity Ads: ad shown");
			options.resultCallback(Advertisement.isSupported ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
