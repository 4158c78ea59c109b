// Stand-in for the ad network's interstitial (GoogleMobileAds): no network; each call prints one
// line, and a shown ad closes at once.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId)
		{
		}

		public event EventHandler<EventArgs> AdClosed;

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("ad: interstitial loaded");
		}

		public void Show()
		{
			Console.WriteLine("ad: interstitial shown");
			AdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			Console.WriteLine("ad: interstitial destroyed");
		}
	}
}
