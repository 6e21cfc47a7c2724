/*
 * Keeps one banner and one interstitial ad for the current scene, and each Awake points the static
 * ins at the newest AdsManager. ShowFullAds shows the interstitial only when one is loaded, and
 * requests the next one in either case.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour
{
    public static AdsManager ins;

    public BannerView bannerView;
    private InterstitialAd interstitial;

    // Awake and not Start: MainPizza.Start already reads bannerView.
    void Awake()
    {
        ins = this;
        bannerView = new BannerView(GM.admob_banner_android, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest());
        interstitial = new InterstitialAd(GM.admob_full_android);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowFullAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        interstitial.LoadAd(new AdRequest());
    }

    public void hideBannerView()
    {
        bannerView.Hide();
    }
}
