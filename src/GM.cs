/*
 * Holds the ad unit ids as statics and gates interstitials: Awake publishes this instance as ins,
 * Start copies the inspector AdsManager into the static adsManager, and showAds asks
 * AdsManager.ins for a full-screen ad only while noAdsEnable is 0.
 */
using UnityEngine;

public class GM : MonoBehaviour
{
    public static AdsManager adsManager;
    public AdsManager _adsManager;

    public static bool isShowStartAds = true;
    public static string admob_banner_android = "ca-app-pub-0000000000000000/0000000000";
    public static string admob_full_android = "ca-app-pub-0000000000000000/1111111111";

    public static GM ins;

    private void Awake()
    {
        ins = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        adsManager = _adsManager;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void showAds()
    {
        // GetInt returns 0 for a missing key, so ads show until a purchase stores 1.
        if (PlayerPrefs.GetInt("noAdsEnable") == 0)
        {
            AdsManager.ins.ShowFullAds();
        }
    }

    /// <summary>
    /// Unlike showAds, this ignores the noAdsEnable flag.
    /// </summary>
    public static void ShowAds()
    {
        AdsManager.ins.ShowFullAds();
    }
}
