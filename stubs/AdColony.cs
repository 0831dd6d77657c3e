// Stand-in for the AdColony video ad service, which is not rebuilt: ShowVideoAd only prints, and
// the host calls OnVideoFinished when the video that was shown ends: played through, or skipped or failed.
using System;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_shown);

	/// <summary>Set by the scripts; called as the ad network does when a video ends.</summary>
	public static VideoFinishedDelegate OnVideoFinished;

	public static void Configure(string version, string appId, string[] zoneIds)
	{
	}

	public static void ShowVideoAd()
	{
		Console.WriteLine("ShowVideoAd");
	}
}
