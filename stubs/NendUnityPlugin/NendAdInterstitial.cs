// Stand-in for the second ad network's interstitial (NendUnityPlugin): no network; each call
// prints one line.
using System;

namespace NendUnityPlugin.AD
{
	public class NendAdInterstitial
	{
		public static readonly NendAdInterstitial Instance = new NendAdInterstitial();

		public void Load(string apiKey, string spotId)
		{
			Console.WriteLine("ad: nend loaded");
		}

		public void Show()
		{
			Console.WriteLine("ad: nend shown");
		}
	}
}
