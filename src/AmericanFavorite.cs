/*
 * Runs a fixed, timed sequence of button steps driven by UI events. Each step handler takes an
 * animator state name, plays it, plays the click sound, counts the tap through nongol, then locks
 * or hides its own button and starts a coroutine. That coroutine waits a set time and then unlocks
 * or shows the next entry in tools, together with its handDown object, so the steps can only be
 * taken in order. When n5 ends the chain, tool17 and tool18 bring in the fries and drink panels,
 * and n7 closes the round with the win sound and the "PlayAgainAF" state. Separate methods load
 * other scenes by build index, or unlock tools[18]–[23] and store a PlayerPrefs flag for each.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AmericanFavorite : MonoBehaviour
{

	/// <summary>
	/// Peralatan plays the states passed to the first five steps, wota through zaitun. bowel plays
	/// the states of every later step up to n5.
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
	/// klik plays on almost every handler (drinkk is the exception). Menang plays only in n7.
	/// </summary>
	public AudioSource klik;
	public AudioSource Menang;

	/// <summary>
	/// handDown objects are hidden when their step is pressed and reactivated by the coroutine that
	/// opens that step. From aduk on, the handDown index trails the tools index: handDown[5] pairs
	/// with tools[6], and handDown[11] pairs with tools[14].
	/// </summary>
	public GameObject[] handDown;
	/// <summary>
	/// Indices 0–4, 6, 8 and 10–14 are locked and unlocked through Button.interactable. Indices 5,
	/// 7, 9, 15, 16, 17, 24 and 25 are shown and hidden whole with SetActive. Indices 18–23 open
	/// only through the unlock methods. The array therefore needs at least 26 entries.
	/// </summary>
	public GameObject[] tools;
	public GameObject[] frys;
	public GameObject[] soda;
	/// <summary>
	/// Counts taps routed through nongol. It never exceeds 5, because it resets to zero on reaching
	/// 5.
	/// </summary>
	int ketikan;


	private void Start()
	{
		// GetInt returns 0 for a missing key, so buyNoAds runs only when the stored value is
		// exactly 1.
		if (PlayerPrefs.GetInt("noAdsEnable") == 1)
		{
			IAPModal.ins.buyNoAds();
		}

		// Every step button except tools[0] starts locked, so wota is the only possible first
		// step. The SetActive-driven entries are not touched here, and their starting state comes
		// from the scene.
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

		// Start never reads the ktg or mnum flags back, so tools[18]–[23] are locked again on
		// every load of this scene until an unlock method runs.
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
		// For example, calls one through four only raise the count, and the fifth call reaches 5,
		// calls showAds on GM and resets to 0. Ads therefore follow every fifth counted tap.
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
		klik.Play();
		// LoadScene finishes on the next frame, so hideBannerView below still runs on this object.
		SceneManager.LoadScene(0);
		GetComponent<AdsManager>().hideBannerView();
	}

	/// <summary>
	/// Shows the pattern that flour, garem, gula and zaitun repeat for indices 1–4. Locking the
	/// button before the coroutine starts means a second tap cannot start a second timer.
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
	/// tools[5] is hidden outright instead of being locked. Its next step, tool5, waits only 0.5 s.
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
		// The next step opens only after this 2.3 s wait, so the five opening steps take at least
		// 11.5 s in total.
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
		// This step activates tools[5] without a handDown object, unlike tool0–tool3.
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
		// From here bowel plays every state. The button and handDown indices diverge as noted on
		// the handDown field.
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
		StartCoroutine(tool10());
	}
	public void peppin(string pep)
	{
		bowel.Play(pep);
		// nongol runs before klik here. The order has no effect, because neither call depends on
		// the other.
		nongol();
		klik.Play();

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
		// Besides playing the passed state on bowel, n5 plays the fixed "OvenKelar" state on api.
		// It then starts the two-stage tool17/tool18 chain.
		api.Play("OvenKelar");

		tools[17].SetActive(false);
		StartCoroutine(tool17());
	}
	//------------------Adding More------------
	IEnumerator tool6()
	{
		// This is the longest wait in the chain: tools[7] appears 6.1 s after aduk.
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
		yield return new WaitForSeconds(1.1f);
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
		yield return new WaitForSeconds(1.4f);
		// tool16 is started from here rather than by a tap. As a result, tools[16] appears 1.4 s
		// after n4 and tools[17] appears 6.5 s after n4 (1.4 + 5.1).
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
		yield return new WaitForSeconds(1.4f);
		// "AddOns" plays 1.4 s after n5. tool18 then plays its three states at 3.6 s (1.4 + 2.2).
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
		// Nothing is locked here, so repeated taps replay the state and re-show tools[24].
		ktg.Play(fryay);
		klik.Play();
		nongol();
		tools[24].SetActive(true);
	}
	public void n6(string n6)
	{
		// The passed state plays on mnum, while the fixed "KentangOut" state plays on mkn.
		mnum.Play(n6);
		klik.Play();
		nongol();
		mkn.Play("KentangOut");
		tools[24].SetActive(false);
	}
	public void drinkk(string drink)
	{
		// Unlike the other handlers, drinkk plays no click sound.
		sd.Play(drink);
		nongol();
		tools[25].SetActive(true);
	}
	public void n7(string n7)
	{
		cos.Play(n7);
		klik.Play();
		nongol();
		hom.Play("HomeNaik");
		noa.Play("NoadsNaik");
		mnum.Play("SodaOut");
		Menang.Play();
		// akhir plays "PlayAgainAF" 2.1 s after this call. tools[25] is hidden in the same frame
		// that the coroutine starts.
		StartCoroutine(akhir());
		tools[25].SetActive(false);

	}

	//----------------- Change Scene

	public void MeatLovers()
	{
		// Loads build index 2. The sibling methods load index 1 and index 3.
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
		// Each unlock method hides its cover object, enables one extra button and stores 1 under
		// its own key. This class never reads those keys.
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
		yield return new WaitForSeconds(2.1f);
		cos.Play("PlayAgainAF");
	}
}
