using System;
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Shows the large native ad and the interstitials. Made on first use and kept across scene loads.
/// </summary>
public class AdsManager : MonoBehaviour
{
	static AdsManager instance;
	IInterstitialClient interstitial;
	INativeExpressAdClient largeNative;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("AdsManager");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<AdsManager>();
			}
			return instance;
		}
	}

	void Awake()
	{
		largeNative = AdClientFactory.BuildNativeExpressAdClient();
		largeNative.CreateNativeExpressAdView("large-native", new AdSize(360, 320), AdPosition.Center);
		largeNative.LoadAd(new AdRequest());
		interstitial = AdClientFactory.BuildInterstitialClient();
		interstitial.CreateInterstitialAd("interstitial");
		// A closed interstitial is loaded again for the next show.
		interstitial.OnAdClosed += (object sender, EventArgs args) => interstitial.LoadAd(new AdRequest());
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowLargeNative()
	{
		largeNative.ShowNativeExpressAdView();
	}

	public void HideLargeNative()
	{
		largeNative.HideNativeExpressAdView();
	}

	public void ShowInterstitail()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
	}

	public void PauseAD()
	{
		ShowInterstitail();
	}

	public void LevelCompleteAD()
	{
		ShowInterstitail();
	}

	public void LevelFailAd()
	{
		ShowInterstitail();
	}
}
