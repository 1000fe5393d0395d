// Stand-in for AdColony: shows nothing and reaches no network; a video of a configured zone is
// available and, when shown, watched to the end.
using System;
using System.Linq;

/// <summary>
/// AdColony videos.
/// </summary>
public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_was_shown);

	public delegate void AdAvailabilityChangeDelegate(bool available, string zoneId);

	public static VideoFinishedDelegate OnVideoFinished;

	public static AdAvailabilityChangeDelegate OnAdAvailabilityChange;

	private static string[] zones = new string[0];

	public static void Configure(string version, string appId, string[] zoneIds)
	{
		AdColony.zones = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return AdColony.zones.Contains(zoneId);
	}

	public static void ShowVideoAd(string zoneId)
	{
		Console.WriteLine("AdColony: video shown");
		AdColony.OnVideoFinished(true);
	}
}
