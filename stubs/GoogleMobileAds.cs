// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no network, an ad loads at once,
// and showing or hiding one prints a line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public readonly bool childDirected;

		AdRequest(bool childDirected) { this.childDirected = childDirected; }

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool value)
			{
				childDirected = value;
				return this;
			}

			public AdRequest Build() => new AdRequest(childDirected);
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	static class Ad
	{
		public static void Print(string what, string adUnitId, AdRequest request) =>
			Engine.Print("ad " + what + " " + adUnitId + (request.childDirected ? " (child-directed)" : ""));
	}

	/// <summary>A loaded banner is on screen until hidden.</summary>
	public class BannerView
	{
		readonly string adUnitId;
		AdRequest request;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			this.request = request;
			Show();
		}

		public void Show() => Ad.Print("banner shown", adUnitId, request);
		public void Hide() => Ad.Print("banner hidden", adUnitId, request);
	}

	/// <summary>Shown once per load.</summary>
	public class InterstitialAd
	{
		readonly string adUnitId;
		AdRequest request;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => this.request = request;
		public bool IsLoaded() => request != null;

		public void Show()
		{
			Ad.Print("interstitial shown", adUnitId, request);
			request = null;
		}
	}
}
