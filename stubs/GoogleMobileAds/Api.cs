// Stand-in for the Google Mobile Ads plug-in (not its code), compiled into the game's assembly beside
// src/GoogleMobileAds, as the plug-in is in Unity. No ad network is reachable: each ad keeps what was
// asked of it for the host to read, and prints it.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected { get; private set; }

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tag)
			{
				childDirected = tag;
				return this;
			}

			public AdRequest Build() { return new AdRequest { childDirected = childDirected }; }
		}
	}

	public class BannerView
	{
		public string adUnitId { get; private set; }
		public AdPosition position { get; private set; }
		public AdRequest request { get; private set; }
		public bool shown { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			this.request = request;
			Console.WriteLine("Banner " + adUnitId + " loaded at " + position + (request.childDirected ? ", child-directed" : ""));
		}

		public void Show()
		{
			shown = true;
			Console.WriteLine("Banner shown");
		}

		public void Hide()
		{
			shown = false;
			Console.WriteLine("Banner hidden");
		}
	}

	public class InterstitialAd
	{
		public string adUnitId { get; private set; }
		public AdRequest request { get; private set; }
		public int shown { get; private set; }

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			this.request = request;
			Console.WriteLine("Interstitial " + adUnitId + " loaded");
		}

		public void Show()
		{
			shown++;
			Console.WriteLine("Interstitial shown");
		}
	}

	public class CustomNativeTemplateAd { }
}
