// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api), the banner and interstitial
// that AdsManager shows: an ad loads at once, and showing, hiding or destroying one is one console
// line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"banner {adUnitId} shown at {position}");
        public void Hide() => Console.WriteLine($"banner {adUnitId} hidden");
        public void Destroy() => Console.WriteLine($"banner {adUnitId} destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            Console.WriteLine($"interstitial {adUnitId} shown");
        }
    }
}
