// Stand-in for the video ad network (Vungle): no network; each call prints one line.
using System;

public static class Vungle
{
	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		Console.WriteLine("ad: video ready");
	}

	public static void playAd(bool incentivized, string user, int orientation)
	{
		Console.WriteLine("ad: video played");
	}
}
