// Stand-in for the ad network's banner (GoogleMobileAds): no network; each call prints one line.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		/// <summary>
		/// This always succeeds and raises AdLoaded at once; the real load is asynchronous and can
		/// fail.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("ad: banner " + position + " loaded");
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			Console.WriteLine("ad: banner " + position + " shown");
		}

		public void Hide()
		{
			Console.WriteLine("ad: banner " + position + " hidden");
		}

		public void Destroy()
		{
			Console.WriteLine("ad: banner " + position + " destroyed");
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId)
			{
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}
