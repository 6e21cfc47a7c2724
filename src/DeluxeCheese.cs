/*
 * Runs the same timed, button-by-button sequence as the AmericanFavorite scene script. Each step
 * handler plays a passed animator state, plays the click sound, counts the tap in nongol, locks or
 * hides its own tools entry and starts a coroutine. That coroutine opens the next entry after a
 * fixed delay. There are two differences. Start also disables the AdsManager on the main camera
 * when the no-ads flag is set. saosin starts tool13 instead of tool10. The run ends with the fries
 * and drink handlers and n7, which plays "PlayAgainAF" after 2.1 s. Scene-change and unlock
 * methods sit beside the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DeluxeCheese : MonoBehaviour
{

	/// <summary>
	/// Peralatan receives the states for wota through zaitun. bowel receives the states for aduk
	/// through n5.
	/// </summary>
	public Animator Peralatan;
	public Animator bowel;
	public Animator api;
	public Animator mkn;
	public Animator mnum;
	public Animator hom;
	public Animator cos;
	public Animator ktg;
	public Animator sd;
	public Animator noa;
	/// <summary>
	/// klik accompanies almost every tap. Menang plays once, in n7.
	/// </summary>
	public AudioSource klik;
	public AudioSource Menang;

	/// <summary>
	/// These objects are hidden on their step's tap and reactivated when the step opens. From aduk
	/// on, handDown[i] pairs with a higher tools index, for example handDown[5] with tools[6].
	/// </summary>
	public GameObject[] handDown;
	/// <summary>
	/// Entries 0–4, 6, 8 and 10–14 are toggled with Button.interactable. Entries 5, 7, 9, 15–17, 24
	/// and 25 are toggled with SetActive. Entries 18–23 are opened by the unlock methods. At least
	/// 26 entries are needed.
	/// </summary>
	public GameObject[] tools;
	public GameObject[] frys;
	public GameObject[] soda;
	/// <summary>
	/// The tap counter for nongol, kept in the range 0–4 between calls.
	/// </summary>
	int ketikan;


	private void Start()
	{
		if (PlayerPrefs.GetInt("noAdsEnable") == 1)
		{
			IAPModal.ins.buyNoAds();
			// This step, unlike in AmericanFavorite, also turns off the AdsManager component on
			// the main camera. It relies on Camera.main existing and carrying that component.
			Camera.main.GetComponent<AdsManager>().enabled = false;
		}

		// All step buttons except tools[0] start locked, so wota is the only possible first step.
		tools[1].GetComponent<Button>().interactable = false;
		tools[2].GetComponent<Button>().interactable = false;
		tools[3].GetComponent<Button>().interactable = false;
		tools[4].GetComponent<Button>().interactable = false;
		tools[6].GetComponent<Button>().interactable = false;
		tools[8].GetComponent<Button>().interactable = false;
		tools[10].GetComponent<Button>().interactable = false;
		tools[11].GetComponent<Button>().interactable = false;
		tools[12].GetComponent<Button>().interactable = false;
		tools[13].GetComponent<Button>().interactable = false;
		tools[14].GetComponent<Button>().interactable = false;

		// These locks are applied again on every load, because Start reads none of the saved ktg
		// or mnum flags.
		tools[18].GetComponent<Button>().interactable = false;
		tools[19].GetComponent<Button>().interactable = false;
		tools[20].GetComponent<Button>().interactable = false;
		tools[21].GetComponent<Button>().interactable = false;
		tools[22].GetComponent<Button>().interactable = false;
		tools[23].GetComponent<Button>().interactable = false;


	}

	private void Update()
	{

	}

	public void nongol()
	{
		// For example, the fifth counted tap makes ketikan 5, which calls showAds on GM and resets
		// the count to 0.
		ketikan++;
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

		// The scene switch takes effect on the next frame, so the click sound and hideBannerView
		// below still run.
		SceneManager.LoadScene(0);
		klik.Play();
		GetComponent<AdsManager>().hideBannerView();
	}

	/// <summary>
	/// This is the shared step pattern, repeated by flour, garem, gula and zaitun for indices 1–4.
	/// Locking the button first keeps a double tap from starting two timers.
	/// </summary>
	public void wota(string wotah)
	{
		Peralatan.Play(wotah);
		klik.Play();
		nongol();
		handDown[0].SetActive(false);
		tools[0].GetComponent<Button>().interactable = false;
		StartCoroutine(tool0());
	}
	public void flour(string tpung)
	{
		Peralatan.Play(tpung);
		klik.Play();
		nongol();
		handDown[1].SetActive(false);
		tools[1].GetComponent<Button>().interactable = false;
		StartCoroutine(tool1());
	}
	public void garem(string grm)
	{
		Peralatan.Play(grm);
		klik.Play();
		nongol();
		handDown[2].SetActive(false);
		tools[2].GetComponent<Button>().interactable = false;
		StartCoroutine(tool2());
	}
	public void gula(string gla)
	{
		Peralatan.Play(gla);
		klik.Play();
		nongol();
		handDown[3].SetActive(false);
		tools[3].GetComponent<Button>().interactable = false;
		StartCoroutine(tool3());
	}
	public void zaitun(string oliv)
	{
		Peralatan.Play(oliv);
		klik.Play();
		nongol();
		handDown[4].SetActive(false);
		tools[4].GetComponent<Button>().interactable = false;
		StartCoroutine(tool4());
	}
	/// <summary>
	/// n1 hides tools[5] whole. tool5 then opens tools[6] after 0.5 s.
	/// </summary>
	public void n1(string n1)
	{
		bowel.Play(n1);
		klik.Play();
		nongol();
		tools[5].SetActive(false);
		StartCoroutine(tool5());
	}
	///-------------------------- adding button

	IEnumerator tool0()
	{
		// Each of the first four waits lasts 2.3 s before opening the next button and its
		// handDown.
		yield return new WaitForSeconds(2.3f);
		tools[1].GetComponent<Button>().interactable = true;
		handDown[1].SetActive(true);
	}
	IEnumerator tool1()
	{
		yield return new WaitForSeconds(2.3f);
		tools[2].GetComponent<Button>().interactable = true;
		handDown[2].SetActive(true);
	}
	IEnumerator tool2()
	{
		yield return new WaitForSeconds(2.3f);
		tools[3].GetComponent<Button>().interactable = true;
		handDown[3].SetActive(true);
	}
	IEnumerator tool3()
	{
		yield return new WaitForSeconds(2.3f);
		tools[4].GetComponent<Button>().interactable = true;
		handDown[4].SetActive(true);
	}
	IEnumerator tool4()
	{
		yield return new WaitForSeconds(2.3f);
		tools[5].SetActive(true);
	}
	IEnumerator tool5()
	{
		yield return new WaitForSeconds(0.5f);
		handDown[5].SetActive(true);
		tools[6].GetComponent<Button>().interactable = true;
	}

	///---------- clear Adding

	public void aduk(string duk)
	{
		// From this step on, the states play on bowel instead of Peralatan.
		bowel.Play(duk);
		klik.Play();
		nongol();
		handDown[5].SetActive(false);
		tools[6].GetComponent<Button>().interactable = false;
		StartCoroutine(tool6());
	}
	public void n2(string n2)
	{
		bowel.Play(n2);
		klik.Play();
		nongol();
		tools[7].SetActive(false);
		StartCoroutine(tool7());
	}
	public void rata(string rata)
	{
		bowel.Play(rata);
		klik.Play();
		nongol();
		handDown[6].SetActive(false);
		tools[8].GetComponent<Button>().interactable = false;
		StartCoroutine(tool8());
	}
	public void n3(string n3)
	{
		bowel.Play(n3);
		klik.Play();
		nongol();
		tools[9].SetActive(false);
		StartCoroutine(tool9());
	}
	public void saosin(string saos)
	{
		bowel.Play(saos);
		klik.Play();
		nongol();
		handDown[7].SetActive(false);
		tools[10].GetComponent<Button>().interactable = false;
		// This line starts tool13, which waits 4.3 s and then activates handDown[11] and makes
		// tools[14] interactable.
		StartCoroutine(tool13());
	}
	public void peppin(string pep)
	{
		bowel.Play(pep);
		klik.Play();
		nongol();

		tools[11].GetComponent<Button>().interactable = false;
		handDown[8].SetActive(false);
		StartCoroutine(tool11());
	}
	public void daging(string dag)
	{
		bowel.Play(dag);
		klik.Play();
		nongol();

		tools[12].GetComponent<Button>().interactable = false;
		handDown[9].SetActive(false);
		StartCoroutine(tool12());
	}
	public void jamur(string jam)
	{
		bowel.Play(jam);
		klik.Play();
		nongol();

		handDown[10].SetActive(false);
		tools[13].GetComponent<Button>().interactable = false;
		StartCoroutine(tool13());
	}

	public void kejuan(string keju)
	{
		bowel.Play(keju);
		klik.Play();
		nongol();

		handDown[11].SetActive(false);
		tools[14].GetComponent<Button>().interactable = false;
		StartCoroutine(tool14());
	}
	public void n4(string n4)
	{
		bowel.Play(n4);
		klik.Play();
		nongol();
		tools[15].SetActive(false);

		StartCoroutine(tool15());
	}
	public void n5(string n5)
	{
		bowel.Play(n5);
		klik.Play();
		nongol();
		api.Play("OvenKelar");

		tools[17].SetActive(false);
		StartCoroutine(tool17());
	}
	//------------------Adding More------------
	IEnumerator tool6()
	{
		// tools[7] appears 6.1 s after aduk. tool8 later uses a 5.4 s wait before tools[9]
		// appears.
		yield return new WaitForSeconds(6.1f);

		tools[7].SetActive(true);
	}
	IEnumerator tool7()
	{
		yield return new WaitForSeconds(1.1f);
		handDown[6].SetActive(true);
		tools[8].GetComponent<Button>().interactable = true;
	}
	IEnumerator tool8()
	{
		yield return new WaitForSeconds(5.4f);
		tools[9].SetActive(true);
	}
	IEnumerator tool9()
	{
		yield return new WaitForSeconds(0.5f);
		handDown[7].SetActive(true);
		tools[10].GetComponent<Button>().interactable = true;

	}
	IEnumerator tool10()
	{
		yield return new WaitForSeconds(4.3f);
		tools[11].GetComponent<Button>().interactable = true;
		handDown[8].SetActive(true);
	}
	IEnumerator tool11()
	{
		yield return new WaitForSeconds(1.1f);
		handDown[9].SetActive(true);
		tools[12].GetComponent<Button>().interactable = true;
	}
	IEnumerator tool12()
	{
		yield return new WaitForSeconds(1.1f);
		handDown[10].SetActive(true);
		tools[13].GetComponent<Button>().interactable = true;
	}
	IEnumerator tool13()
	{
		// The 4.3 s wait matches the one in tool10, while tool11 and tool12 wait 1.1 s.
		yield return new WaitForSeconds(4.3f);
		handDown[11].SetActive(true);
		tools[14].GetComponent<Button>().interactable = true;
	}
	IEnumerator tool14()
	{
		yield return new WaitForSeconds(1.1f);
		tools[15].SetActive(true);
	}
	IEnumerator tool15()
	{
		// Starting tool16 here makes tools[16] appear 1.4 s after n4 and tools[17] appear 6.5 s
		// after n4, with no tap in between.
		yield return new WaitForSeconds(1.4f);
		tools[16].SetActive(true);
		StartCoroutine(tool16());
	}
	IEnumerator tool16()
	{
		yield return new WaitForSeconds(5.1f);
		tools[17].SetActive(true);

	}
	IEnumerator tool17()
	{
		// After n5, "AddOns" plays at 1.4 s, and tool18's three states play at 3.6 s.
		yield return new WaitForSeconds(1.4f);
		cos.Play("AddOns");
		StartCoroutine(tool18());

	}
	IEnumerator tool18()
	{
		yield return new WaitForSeconds(2.2f);
		mkn.Play("KentangIn");
		hom.Play("HomeTurun");
		noa.Play("NoadsTurun");

	}
	//-----------------------------Fries Button
	public void friess(string fryay)
	{
		// No lock is applied, so each tap replays the state and shows tools[24] again.
		ktg.Play(fryay);
		klik.Play();
		nongol();
		tools[24].SetActive(true);
	}
	public void n6(string n6)
	{
		// The passed state goes to mnum, and mkn gets the fixed "KentangOut".
		mnum.Play(n6);
		klik.Play();
		nongol();
		mkn.Play("KentangOut");
		tools[24].SetActive(false);
	}
	public void drinkk(string drink)
	{
		// drinkk plays no click, unlike the other handlers.
		sd.Play(drink);
		nongol();
		tools[25].SetActive(true);
	}
	/// <summary>
	/// In this version, nongol is called after the win sound. The counter result is the same in
	/// either order.
	/// </summary>
	public void n7(string n7)
	{
		cos.Play(n7);
		klik.Play();
		hom.Play("HomeNaik");
		noa.Play("NoadsNaik");
		mnum.Play("SodaOut");
		Menang.Play();
		nongol();
		StartCoroutine(akhir());
		tools[25].SetActive(false);

	}

	//----------------- Change Scene

	public void MeatLovers()
	{
		// Loads scene 2. AmericanFav loads scene 1 and DeluxCheese loads scene 3, each followed by
		// hideBannerView.
		SceneManager.LoadScene(2);
		GetComponent<AdsManager>().hideBannerView();
	}
	public void AmericanFav()
	{
		SceneManager.LoadScene(1);
		GetComponent<AdsManager>().hideBannerView();
	}
	public void DeluxCheese()
	{
		SceneManager.LoadScene(3);
		GetComponent<AdsManager>().hideBannerView();

	}
	//unlockFries
	public void unlockFries1()
	{
		// Each unlock method hides one cover object, enables one tools entry from 18 to 23 and
		// writes 1 under its own PlayerPrefs key. Nothing in this class reads those keys back.
		frys[0].SetActive(false);
		tools[18].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("ktg1", 1);
	}
	public void unlockFries2()
	{
		frys[1].SetActive(false);
		tools[19].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("ktg2", 1);
	}
	public void unlockFries3()
	{
		frys[2].SetActive(false);
		tools[20].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("ktg3", 1);
	}
	public void unlockSoda()
	{
		soda[0].SetActive(false);
		tools[21].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("mnum1", 1);
	}
	public void unlockLime()
	{
		soda[1].SetActive(false);
		tools[22].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("mnum2", 1);
	}
	public void unlockCola()
	{
		soda[2].SetActive(false);
		tools[23].GetComponent<Button>().interactable = true;
		PlayerPrefs.SetInt("mnum3", 1);
	}
	IEnumerator akhir()
	{
		// The delay matches AmericanFavorite, and this version plays the same "PlayAgainAF" state
		// name.
		yield return new WaitForSeconds(2.1f);
		cos.Play("PlayAgainAF");
	}
}
