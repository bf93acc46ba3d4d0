// Stand-in for the ad service: loads at once, shows and hides, raises the client events and prints
// a line for each ad shown or hidden. AdClientFactory is the one place that clients come from.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public static class AdClientFactory
	{
		public static IInterstitialClient BuildInterstitialClient()
		{
			return new AdClient();
		}

		public static INativeExpressAdClient BuildNativeExpressAdClient()
		{
			return new AdClient();
		}
	}

	public class AdClient : IInterstitialClient, INativeExpressAdClient
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;
		string unit;
		bool loaded;
		bool shown;

		public void CreateInterstitialAd(string adUnitId)
		{
			unit = adUnitId;
		}

		public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
		{
			unit = adUnitId;
		}

		public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y)
		{
			unit = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (OnAdLoaded != null)
			{
				OnAdLoaded(this, EventArgs.Empty);
			}
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// The interstitial is shown and closed by the player at once; it must be loaded again.
		public void ShowInterstitial()
		{
			MonoBehaviour.print("ad: " + unit + " shown");
			loaded = false;
			if (OnAdOpening != null)
			{
				OnAdOpening(this, EventArgs.Empty);
			}
			if (OnAdClosed != null)
			{
				OnAdClosed(this, EventArgs.Empty);
			}
		}

		public void ShowNativeExpressAdView()
		{
			if (loaded && !shown)
			{
				shown = true;
				MonoBehaviour.print("ad: " + unit + " shown");
			}
		}

		public void HideNativeExpressAdView()
		{
			if (shown)
			{
				shown = false;
				MonoBehaviour.print("ad: " + unit + " hidden");
			}
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}

		public void DestroyNativeExpressAdView()
		{
			HideNativeExpressAdView();
			loaded = false;
		}
	}
}
