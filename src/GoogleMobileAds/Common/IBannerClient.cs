/*
 * Declares the banner operations a client must implement: create a view at a preset AdPosition or
 * at x and y coordinates, load a request, show, hide and destroy it, with events for each stage of
 * the ad's lifecycle.
 */
using System;

namespace GoogleMobileAds.Common
{
	public interface IBannerClient
	{
		event EventHandler<EventArgs> OnAdLoaded;

		event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<EventArgs> OnAdOpening;

		event EventHandler<EventArgs> OnAdClosed;

		event EventHandler<EventArgs> OnAdLeavingApplication;

		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
		                      GoogleMobileAds.Api.AdPosition position);

		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}
}
