// Stand-in for the GoogleMobileAds plug-in (interstitial ads): not the ad service. An ad loads at
// once; showing it writes an event line and closes it straight away, as if the player closed it.
using System;
using UnityEngine;

namespace GoogleMobileAds
{
	/// <summary>Present so that the scripts' using of this namespace resolves; nothing of it is called.</summary>
	public static class MobileAds {}
}

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs {}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string device) => this;
			public Builder AddKeyword(string keyword) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		readonly string unitId;
		bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string unitId) { this.unitId = unitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Host.Log("interstitial shown");
			AdClosing?.Invoke(this, EventArgs.Empty);
		}
	}
}
