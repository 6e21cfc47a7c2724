/*
 * Drives the main menu: playa animates the title screen out and, after 0.6 s, shows the burger
 * chooser and sets MenuDepan to 1; while it is 1, Escape runs back, which reverses the animations
 * and sets it to 0. Reg, Cheese and Big load scenes 1, 2 and 3 and hide the banner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.SimpleAndroidNotifications;

public class Main : MonoBehaviour
{
    public Animator title, play, choose, button, no;
    public AudioSource klik;
    // Start is called before the first frame update
    void Start()
    {
        // With the key cleared, GetInt returns 0, so Escape does nothing until the chooser is
        // open.
        PlayerPrefs.DeleteKey("MenuDepan");
    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerPrefs.GetInt("MenuDepan") == 1)
        {
            if (Input.GetKeyDown(KeyCode.Escape)){
                back();
            }
        }
    }
    public void Reg()
    {
        klik.Play();
        SceneManager.LoadScene(1);
        this.GetComponent<AdsManager>().hideBannerView();

    }
    public void Cheese()
    {
        klik.Play();
        SceneManager.LoadScene(2);
        this.GetComponent<AdsManager>().hideBannerView();
    }
    public void Big()
    {
        klik.Play();
        SceneManager.LoadScene(3);
        this.GetComponent<AdsManager>().hideBannerView();
    }



    public void back()
    {
        klik.Play();
        choose.Play("ChooseOut");
        no.Play("NoAdsStart");
        StartCoroutine(bentar2());
        PlayerPrefs.SetInt("MenuDepan",0);
    }
    public void playa()
    {
        klik.Play();
        play.Play("BurgerOut");
        title.Play("TitleOut");
        button.Play("ButtonBawahOut");
        no.Play("NoAds");
        StartCoroutine(bentar());
    }

    public void MoreGames()
    {
        klik.Play();
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }
    IEnumerator bentar()
    {
        yield return new WaitForSeconds(0.6f);
        // Set only after the delay, so Escape pressed during the out-animation is ignored.
        PlayerPrefs.SetInt("MenuDepan",1);
        choose.Play("Choose");
    }
    IEnumerator bentar2()
    {
        yield return new WaitForSeconds(0.6f);

        // Runs 0.6 s after back so the chooser's out-animation plays before the title screen
        // returns.
        button.Play("ButtonBawah");
        title.Play("Title");
        play.Play("ButtonPlay");
    }
}
