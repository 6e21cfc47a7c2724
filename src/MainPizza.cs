/*
 * Drives a main menu's animated panels and scene choice. plei plays the out animations and, after
 * one second, sets the "MenuDepan" pref to 1 and shows the choice panel. back, also triggered by
 * Escape while that pref is 1, resets it to 0 and reverses the animations. Ame, Meat and Cis load
 * scenes 1, 2 and 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainPizza : MonoBehaviour
{

    public Animator play;
    public Animator cho;
    public Animator stuf;
    public Animator noa;
    public Animator tit;
    public AudioSource klik;

    void Start()
    {
        // At every start, a stored "noAdsEnable" of 1 calls buyNoAds and destroys the banner.
        if (PlayerPrefs.GetInt("noAdsEnable")==1)
        {
            IAPModal.ins.buyNoAds();
            AdsManager.ins.bannerView.Destroy();
        }
    }

    void Update()
    {
        // The pref becomes 1 only once bentar finishes, so Escape does nothing until the choice
        // panel is shown.
        if (PlayerPrefs.GetInt("MenuDepan") == 1 && Input.GetKeyDown(KeyCode.Escape))
        {
            back();
        }
    }

    public void plei()
    {
        play.Play("KotakOut");
        tit.Play("TitleOut");
        noa.Play("NoadsGeser");
        stuf.Play("StuffsOut");
        StartCoroutine(bentar());
    }

    public void back()
    {
        noa.Play("NoadsNormal");
        cho.Play("PilihanOut");
        stuf.Play("StuffsIn");
        klik.Play();
        PlayerPrefs.SetInt("MenuDepan", 0);
        StartCoroutine(bentar2());
    }

    public void Ame()
    {
        klik.Play();
        // LoadScene takes effect on the next frame, so the banner call below still runs here.
        SceneManager.LoadScene(1);
        GetComponent<AdsManager>().hideBannerView();
    }

    public void Meat()
    {
        klik.Play();
        SceneManager.LoadScene(2);
        GetComponent<AdsManager>().hideBannerView();
    }

    public void Cis()
    {
        klik.Play();
        SceneManager.LoadScene(3);
        GetComponent<AdsManager>().hideBannerView();
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }

    IEnumerator bentar()
    {
        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("MenuDepan", 1);
        cho.Play("pilihanIn");
    }
    IEnumerator bentar2()
    {
        // The one-second wait lets the choice panel leave before the start panel returns.
        yield return new WaitForSeconds(1f);        
        play.Play("KotakPlay");
        tit.Play("Title");
    }

}
