/*
 * Runs the cheeseburger level as a fixed chain of button taps. Most step handlers play a state on
 * one of the Animators, play the click sound, hide their own pointing hand in handDown, make their
 * own button in tools non-interactable and start a coroutine that, after a short delay, enables
 * the next button and shows the next hand. These index pairs in tools and handDown are the shared
 * state tying the chain together. Every step handler also calls nongol, which counts taps toward
 * an interstitial ad. Fries and drink buttons stay locked until their unlock method runs, and
 * nextAkhir ends the round and locks the steps again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.SimpleAndroidNotifications;

public class CheeseBurger : MonoBehaviour
{
    // Start is called before the first frame update

    public Animator stov, Pen, nampan, stuffs, cus, mkn, mnum, dring, hom, noo;
    public AudioSource klik, Menang;
    /// <summary>
    /// Pointing-hand hints: a step's handler hides its hand, and the coroutine that follows shows
    /// the hand for the next step.
    /// </summary>
    public GameObject[] handDown;
    /// <summary>
    /// Step buttons and props addressed by fixed index everywhere in this class, so the inspector
    /// order must match; tools[5], [10], [16], [23] and [24] are shown and hidden with SetActive
    /// rather than locked.
    /// </summary>
    public GameObject[] tools;
    /// <summary>
    /// Lock overlays over the three fries buttons tools[17] to [19], hidden by unlockFries1 to
    /// unlockFries3.
    /// </summary>
    public GameObject[] frys;
    /// <summary>
    /// Lock overlays over the drink buttons tools[20] to [22], hidden by unlockSoda, unlockLime and
    /// unlockCola.
    /// </summary>
    public GameObject[] drink;
    /// <summary>
    /// Step taps since the last interstitial; nongol resets it to 0 when it reaches 5.
    /// </summary>
    private int ketikan;
    void Start()
    {
        // Only tools[0], the pan, starts usable; indexes 5, 10, 23 and 24 are skipped because the
        // chain shows or hides them instead of locking them.
        tools[1].GetComponent<Button>().interactable = false;
        tools[2].GetComponent<Button>().interactable = false;
        tools[3].GetComponent<Button>().interactable = false;
        tools[4].GetComponent<Button>().interactable = false;
        tools[6].GetComponent<Button>().interactable = false;
        tools[7].GetComponent<Button>().interactable = false;
        tools[8].GetComponent<Button>().interactable = false;
        tools[9].GetComponent<Button>().interactable = false;
        tools[11].GetComponent<Button>().interactable = false;
        tools[12].GetComponent<Button>().interactable = false;
        tools[13].GetComponent<Button>().interactable = false;
        tools[14].GetComponent<Button>().interactable = false;
        tools[15].GetComponent<Button>().interactable = false;
        tools[16].GetComponent<Button>().interactable = false;
        tools[17].GetComponent<Button>().interactable = false;
        tools[18].GetComponent<Button>().interactable = false;
        tools[19].GetComponent<Button>().interactable = false;
        tools[20].GetComponent<Button>().interactable = false;
        tools[21].GetComponent<Button>().interactable = false;
        tools[22].GetComponent<Button>().interactable = false;
        tools[25].GetComponent<Button>().interactable = false;
        // After the locks, so the add-ons that endAds opens stay open.
        if(PlayerPrefs.GetInt("noAdsEnable") == 1)
        {
            IAPManager.Instance.endAds();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Counts step taps: ketikan goes 1, 2, 3, 4, and the fifth tap calls showAds and resets it to
    /// 0, so an ad is requested every five taps. GM must be on this same GameObject, and GM.showAds
    /// itself skips the ad once noAdsEnable is 1.
    /// </summary>
    public void nongol()
    {
        ketikan += 1;
        print("yey");
        if (ketikan >= 5)
        {
            GetComponent<GM>().showAds();
            print("ads Nongol");
            ketikan = 0;
        }
    }
    public void home()
    {
        // The scene switch completes on the next frame, so the click sound and banner hide below
        // still run; AdsManager must be on this GameObject.
        SceneManager.LoadScene(0);
        klik.Play();
        this.GetComponent<AdsManager>().hideBannerView();
    }
    /// <summary>
    /// First step of the chain; tool1 enables tools[1] and shows handDown[1] 0.6 s later.
    /// </summary>
    public void panMove(string paen)
    {
        Pen.Play(paen);
        klik.Play();
        StartCoroutine(tool1());
        handDown[0].SetActive(false);
        nongol();
        tools[0].GetComponent<Button>().interactable = false;
    }
    public void buns1(string bun1)
    {
        nampan.Play(bun1);
        klik.Play();
        StartCoroutine(tool2());
        handDown[1].SetActive(false);
        nongol();
        tools[1].GetComponent<Button>().interactable = false;
    }
    public void buns2(string bun2)
    {
        nampan.Play(bun2);
        klik.Play();
        StartCoroutine(tool3());
        handDown[2].SetActive(false);
        nongol();
        tools[2].GetComponent<Button>().interactable = false;
    }
    public void buns3(string bun3)
    {
        nampan.Play(bun3);
        klik.Play();
        StartCoroutine(tool5());
        handDown[4].SetActive(false);
        nongol();
        tools[6].GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// tool6 then opens tools[4], the first patty button.
    /// </summary>
    public void buns4(string bun4)
    {
        nampan.Play(bun4);
        klik.Play();
        StartCoroutine(tool6());
        handDown[5].SetActive(false);
        nongol();
        tools[7].GetComponent<Button>().interactable = false;
    }
    public void buns5(string bun5)
    {
        nampan.Play(bun5);
        klik.Play();
        handDown[11].SetActive(false);
        StartCoroutine(tool15());
        nongol();
        tools[15].GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// First stove use: shows the stove prop tools[5] and swaps the tools[3] button out for
    /// tools[8], which stays non-interactable until tool7 enables it after the first patty. tool4
    /// opens buns3 only after 5.1 s.
    /// </summary>
    public void kompro(string stop)
    {
        tools[5].SetActive(true);
        stov.Play(stop);
        klik.Play();
        StartCoroutine(tool4());
        handDown[3].SetActive(false);
        nongol();
        tools[3].SetActive(false);
        tools[8].SetActive(true);
        tools[3].GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// Second stove use through tools[8]; it reuses handDown[3], which tool7 showed again, and
    /// tool8 hides tools[5] and opens patties2 after 5.1 s.
    /// </summary>
    public void kompro2(string stope)
    {
        tools[5].SetActive(true);
        stov.Play(stope);
        klik.Play();
        handDown[3].SetActive(false);
        StartCoroutine(tool8());
        nongol();
        tools[8].GetComponent<Button>().interactable = false;
    }
    public void patties(string pat)
    {
        nampan.Play(pat);
        klik.Play();
        StartCoroutine(tool7());
        handDown[6].SetActive(false);
        nongol();
        tools[4].GetComponent<Button>().interactable = false;
    }
    public void patties2(string pat2)
    {
        handDown[7].SetActive(false);
        nampan.Play(pat2);
        klik.Play();
        nongol();
        tools[9].GetComponent<Button>().interactable = false;
        StartCoroutine(tool9());
    }
    public void patties3(string pat3)
    {
        handDown[10].SetActive(false);
        klik.Play();
        nampan.Play(pat3);
        nongol();
        tools[11].GetComponent<Button>().interactable = false;
        StartCoroutine(tool13());
    }
    /// <summary>
    /// Plays the same state name on both the stove and pan Animators and hides tools[10], which
    /// tool9 showed; tool10 then opens the first sauce.
    /// </summary>
    public void next1(string stove)
    {
        stov.Play(stove);
        klik.Play();
        Pen.Play(stove);
        tools[10].GetComponent<Button>().interactable = false;
        tools[10].SetActive(false);
        nongol();
        StartCoroutine(tool10());
    }
    /// <summary>
    /// Hides tools[16] and, through tool16, brings in the fries tray and the home and no-ads
    /// buttons.
    /// </summary>
    public void next2(string cos)
    {
        cus.Play(cos);
        klik.Play();
        tools[16].SetActive(false);
        nongol();
        StartCoroutine(tool16());
    }
    /// <summary>
    /// Starts no coroutine; tools[24] appears only after drinkk runs.
    /// </summary>
    public void next3(string minum)
    {
        mnum.Play(minum);
        klik.Play();
        mkn.Play("KentangOut");
        nongol();
        tools[23].SetActive(false);
    }
    /// <summary>
    /// Ends the order: win sound, soda out, and akhir cues the play-again animation 2.1 s later. It
    /// locks tools 1 to 4, 6 to 9 and 11 to 25, which also relocks fries and drinks unlocked
    /// earlier in this scene; tools[0], [5] and [10] are left as they are.
    /// </summary>
    public void nextAkhir(string end)
    {
        cus.Play(end);
        klik.Play();
        Menang.Play();
        mnum.Play("SodaOut");
        StartCoroutine(akhir());
        tools[24].SetActive(false);
        nongol();
        tools[1].GetComponent<Button>().interactable = false;
        tools[2].GetComponent<Button>().interactable = false;
        tools[3].GetComponent<Button>().interactable = false;
        tools[4].GetComponent<Button>().interactable = false;
        tools[6].GetComponent<Button>().interactable = false;
        tools[7].GetComponent<Button>().interactable = false;
        tools[8].GetComponent<Button>().interactable = false;
        tools[9].GetComponent<Button>().interactable = false;
        tools[11].GetComponent<Button>().interactable = false;
        tools[12].GetComponent<Button>().interactable = false;
        tools[13].GetComponent<Button>().interactable = false;
        tools[14].GetComponent<Button>().interactable = false;
        tools[15].GetComponent<Button>().interactable = false;
        tools[16].GetComponent<Button>().interactable = false;
        tools[17].GetComponent<Button>().interactable = false;
        tools[18].GetComponent<Button>().interactable = false;
        tools[19].GetComponent<Button>().interactable = false;
        tools[20].GetComponent<Button>().interactable = false;
        tools[21].GetComponent<Button>().interactable = false;
        tools[22].GetComponent<Button>().interactable = false;
        tools[23].GetComponent<Button>().interactable = false;
        tools[24].GetComponent<Button>().interactable = false;
        tools[25].GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// Starts the topping chain saos, mustard, patties3, saos2, cis, buns5: each coroutine enables
    /// the next button, and buns5 ends it by showing tools[16].
    /// </summary>
    public void saos(string saus)
    {
        stuffs.Play(saus);
        klik.Play();
        StartCoroutine(tool11());
        tools[12].GetComponent<Button>().interactable = false;
        handDown[8].SetActive(false);
        nongol();
    }
    public void mustard(string mustar)
    {
        stuffs.Play(mustar);
        klik.Play();
        StartCoroutine(tool12());
        tools[13].GetComponent<Button>().interactable = false;
        handDown[9].SetActive(false);
        nongol();
    }
    public void saos2(string sos)
    {
        stuffs.Play(sos);
        klik.Play();
        handDown[12].SetActive(false);
        tools[14].GetComponent<Button>().interactable = false;
        StartCoroutine(tool19());
        nongol();
    }
    public void cis(string ces)
    {
        nampan.Play(ces);
        klik.Play();
        handDown[13].SetActive(false);
        tools[25].GetComponent<Button>().interactable = false;
        StartCoroutine(tool14());
        nongol();
    }
    /// <summary>
    /// Leaves its own button interactable; tool17 shows tools[23], which next3 later hides.
    /// </summary>
    public void friess(string fryay)
    {
        nampan.Play(fryay);
        klik.Play();
        nongol();
        StartCoroutine(tool17());
    }
    /// <summary>
    /// Leaves its own button interactable; tool18 shows tools[24], which nextAkhir later hides.
    /// </summary>
    public void drinkk(string drank)
    {
        dring.Play(drank);
        klik.Play();
        nongol();
        StartCoroutine(tool18());
    }
    /// <summary>
    /// Hides the overlay, enables fries button tools[17] and saves ktg1 = 1; the other five unlock
    /// methods follow this pattern with tools[18] to [22] and keys ktg2, ktg3 and mnum1 to mnum3.
    /// </summary>
    public void unlockFries1()
    {
        frys[0].SetActive(false);
        tools[17].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("ktg1", 1);

    }
    public void unlockFries2()
    {
        frys[1].SetActive(false);
        tools[18].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("ktg2", 1);

    }
    public void unlockFries3()
    {
        frys[2].SetActive(false);
        tools[19].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("ktg3", 1);

    }
    public void unlockSoda()
    {
        drink[0].SetActive(false);
        tools[20].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("mnum1", 1);
    }
    public void unlockLime()
    {
        drink[1].SetActive(false);
        tools[21].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("mnum2", 1);
    }
    public void unlockCola()
    {
        drink[2].SetActive(false);
        tools[22].GetComponent<Button>().interactable = true;
        PlayerPrefs.SetInt("mnum3", 1);
    }
    /// <summary>
    /// Reloads scene 2 and, unlike regy and bigy, keeps PlayerPrefs.
    /// </summary>
    public void replay()
    {
        SceneManager.LoadScene(2);
        this.GetComponent<AdsManager>().hideBannerView();
    }
    /// <summary>
    /// PlayerPrefs.DeleteAll erases every saved key, including noAdsEnable and the ktg and mnum
    /// flags written above; bigy does the same before loading scene 3.
    /// </summary>
    public void regy()
    {
        SceneManager.LoadScene(1);
        PlayerPrefs.DeleteAll();
        this.GetComponent<AdsManager>().hideBannerView();
    }
    public void bigy()
    {
        SceneManager.LoadScene(3);
        PlayerPrefs.DeleteAll();
        this.GetComponent<AdsManager>().hideBannerView();
    }
    IEnumerator tool1()
    {
        yield return new WaitForSeconds(0.6f);
        tools[1].GetComponent<Button>().interactable = true;
        handDown[1].SetActive(true);
    }
    IEnumerator tool2()
    {
        yield return new WaitForSeconds(0.6f);
        tools[2].GetComponent<Button>().interactable = true;
        handDown[2].SetActive(true);
    }
    IEnumerator tool3()
    {
        yield return new WaitForSeconds(0.6f);
        tools[3].GetComponent<Button>().interactable = true;
        handDown[3].SetActive(true);
    }
    /// <summary>
    /// Keeps buns3 locked for 5.1 s, then hides the stove prop tools[5] and enables tools[6].
    /// </summary>
    IEnumerator tool4()
    {
        yield return new WaitForSeconds(5.1f);
        tools[6].GetComponent<Button>().interactable = true;
        tools[5].SetActive(false);
        handDown[4].SetActive(true); 
    }
    IEnumerator tool5()
    {
        yield return new WaitForSeconds(0.5f);
        tools[7].GetComponent<Button>().interactable = true;
        handDown[5].SetActive(true); 
    }
    IEnumerator tool6()
    {
        yield return new WaitForSeconds(0.5f);
        handDown[6].SetActive(true);
        tools[4].GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Shows handDown[3], the stove hand, again so the hint points at the second stove use.
    /// </summary>
    IEnumerator tool7()
    {
        yield return new WaitForSeconds(0.5f);
        handDown[3].SetActive(true);
        tools[8].GetComponent<Button>().interactable = true;
    }
    IEnumerator tool8()
    {
        yield return new WaitForSeconds(5.1f);
        tools[5].SetActive(false);
        handDown[7].SetActive(true);
        tools[9].GetComponent<Button>().interactable = true;
    }
    IEnumerator tool9()
    {
        yield return new WaitForSeconds(0.6f);
        tools[10].SetActive(true);
    }
    IEnumerator tool10()
    {
        yield return new WaitForSeconds(1f);
        tools[12].GetComponent<Button>().interactable = true;
        handDown[8].SetActive(true);
    }
    IEnumerator tool11()
    {
        yield return new WaitForSeconds(2.6f);
        tools[13].GetComponent<Button>().interactable = true;
        handDown[9].SetActive(true);
    }
    IEnumerator tool12()
    {
        yield return new WaitForSeconds(2.6f);
        handDown[10].SetActive(true);
        tools[11].GetComponent<Button>().interactable = true;
    }
    IEnumerator tool13()
    {
        yield return new WaitForSeconds(0.5f);
        handDown[12].SetActive(true);
        tools[14].GetComponent<Button>().interactable = true;
    }
    IEnumerator tool14()
    {
        yield return new WaitForSeconds(1f);
        handDown[11].SetActive(true);
        tools[15].GetComponent<Button>().interactable = true;
    }
    IEnumerator tool15()
    {
        yield return new WaitForSeconds(1f);
        tools[16].SetActive(true);
        tools[16].GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Plays fixed states on the fries tray, home button and no-ads button Animators.
    /// </summary>
    IEnumerator tool16()
    {
        yield return new WaitForSeconds(1.2f);
        mkn.Play("KentangIn");
        hom.Play("HomeButton");
        noo.Play("NoAdsTurun");
    }
    IEnumerator tool17()
    {
        yield return new WaitForSeconds(1f);
        tools[23].SetActive(true);
    }
    IEnumerator tool18()
    {
        yield return new WaitForSeconds(1f);
        tools[24].SetActive(true);
    }
    IEnumerator tool19()
    {
        yield return new WaitForSeconds(2.6f);
        handDown[13].SetActive(true);
        tools[25].GetComponent<Button>().interactable = true;
        
    }
    IEnumerator akhir()
    {
        yield return new WaitForSeconds(2.1f);
        cus.Play("PlayAgainCis");
    }
}
