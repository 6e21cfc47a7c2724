/*
 * Runs one burger level as a fixed chain of button steps. Each step handler plays an animation,
 * clicks, counts toward an ad through nongol, hides its own hint and disables its own button, then
 * starts a coroutine that, after a short wait, enables the next tools button and shows the next
 * handDown hint. Fries and drink buttons open only through the unlock methods, which also store
 * the unlock in PlayerPrefs. The last step plays the win sound and relocks everything, and the
 * scene methods leave the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class RegularBurger : MonoBehaviour {
	/// <summary>
	/// Animators are driven by state names passed in from the buttons or written here; next1 plays
	/// the same name on stov and Pen.
	/// </summary>
	public Animator stov, Pen, nampan, stuffs, cus, mkn, mnum, dring, hom, noo;
	public AudioSource klik, Menang;
	/// <summary>
	/// tools is indexed 0 to 24 and handDown 0 to 12; frys and drink hold the covers that the
	/// unlock methods hide.
	/// </summary>
	public GameObject[] handDown, tools, frys, drink;
	/// <summary>
	/// Step counter for nongol, reset to 0 only when an ad is shown.
	/// </summary>
	private int ketikan;
	// Use this for initialization
	void Start () {
		// Indices 0, 5, 10, 23 and 24 are not locked: 0 is the first step, and the others are
		// shown and hidden with SetActive instead.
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
		// After the locks, so the add-ons that endAds opens stay open.
		if(PlayerPrefs.GetInt("noAdsEnable") == 1){
			IAPManager.Instance.endAds();
		}
	}
	// Update is called once per frame
	void Update () {
	}
	// Ads Handle
	public void nongol(){
		// Counts every step; with ads on, the fifth call shows an ad through GM and resets the
		// count, so ads follow steps 5, 10, 15 and so on.
		ketikan++;
		print("yey");
		if(ketikan >= 5){
			// GetInt returns 0 for a missing key, so a player who never set noAdsEnable counts as
			// having ads on.
			if(PlayerPrefs.GetInt("noAdsEnable")==0){
				GetComponent<GM>().showAds();
				ketikan = 0;
			}else if(PlayerPrefs.GetInt("noAdsEnable")==1){
				
			}
		}
	}
	public void home(){
		// LoadScene takes effect after the current frame, so the banner call below still runs on
		// this object.
		SceneManager.LoadScene(0);
		GetComponent<AdsManager>().hideBannerView();
	}
	/// <summary>
	/// First step of the chain: it disables tools[0], which Start leaves enabled, and tool1 opens
	/// tools[1] 0.6 seconds later.
	/// </summary>
	public void  panMove(string paen){
		Pen.Play (paen);
		klik.Play ();
		nongol ();
		StartCoroutine (tool1 ());
		handDown [0].SetActive (false);
		tools [0].GetComponent<Button> ().interactable = false;
	}
	/// <summary>
	/// The bun and patty steps follow one pattern, but indices do not match method names: buns3
	/// hides handDown[4] and locks tools[6], and tool5 then opens tools[7].
	/// </summary>
	public void buns1 (string bun1){
		nampan.Play (bun1);
		klik.Play ();
		nongol ();
		StartCoroutine (tool2 ());
		handDown [1].SetActive (false);
		tools [1].GetComponent<Button> ().interactable = false;
	}
	public void buns2 (string bun2){
		nampan.Play (bun2);
		klik.Play ();
		nongol ();
		StartCoroutine (tool3 ());
		handDown [2].SetActive (false);
		tools [2].GetComponent<Button> ().interactable = false;
	}
	public void buns3 (string bun3){
		nampan.Play (bun3);
		klik.Play ();
		nongol ();
		StartCoroutine (tool5 ());
		handDown [4].SetActive (false);
		tools [6].GetComponent<Button> ().interactable = false;
	}
	public void buns4 (string bun4){
		nampan.Play (bun4);
		klik.Play ();
		nongol ();
		StartCoroutine (tool6 ());
		handDown [5].SetActive (false);
		tools [7].GetComponent<Button> ().interactable = false;
	}
	public void buns5 (string bun5){
		nampan.Play (bun5);
		klik.Play ();
		nongol ();
		handDown [11].SetActive (false);
		StartCoroutine (tool15 ());
		tools [15].GetComponent<Button> ().interactable = false;
	}
	/// <summary>
	/// Stove step: tools[5] is shown while cooking and hidden by tool4 5.1 seconds later; tools[3]
	/// is swapped for tools[8], which stays locked until tool7 runs after patties.
	/// </summary>
	public void kompro (string stop){
		tools [5].SetActive (true);
		stov.Play (stop);
		klik.Play ();
		nongol ();
		StartCoroutine (tool4 ());
		handDown [3].SetActive (false);
		tools [3].SetActive (false);
		tools [8].SetActive (true);
		tools [3].GetComponent<Button> ().interactable = false;
	}
	/// <summary>
	/// Second cooking pass on the same stove, reached through handDown[3] and tools[8] that tool7
	/// reopened; tool8 hides tools[5] and opens tools[9] 5.1 seconds later.
	/// </summary>
	public void kompro2(string stope){
		tools [5].SetActive (true);
		stov.Play (stope);
		klik.Play ();
		nongol ();
		handDown [3].SetActive (false);
		StartCoroutine (tool8 ());
		tools [8].GetComponent<Button> ().interactable = false;
	}
	public void patties (string pat){
		nampan.Play (pat);
		klik.Play ();
		nongol ();
		StartCoroutine (tool7 ());
		handDown [6].SetActive (false);
		tools [4].GetComponent<Button> ().interactable = false;
	}
	public void patties2 (string pat2){
		handDown [7].SetActive (false);
		nampan.Play (pat2);
		klik.Play ();
		nongol ();
		tools [9].GetComponent<Button> ().interactable = false;
		StartCoroutine (tool9 ());
	}
	public void patties3 (string pat3){
		handDown [10].SetActive (false);
		nampan.Play (pat3);
		klik.Play ();
		nongol ();
		tools [11].GetComponent<Button> ().interactable = false;
		StartCoroutine (tool13 ());
	}
	/// <summary>
	/// Hides tools[10] for good; tool10 opens the first sauce button, tools[12], one second later.
	/// </summary>
	public void next1 (string stove){
		stov.Play (stove);
		Pen.Play (stove);
		klik.Play ();
		nongol ();
		tools [10].GetComponent<Button> ().interactable = false;
		tools [10].SetActive (false);
		StartCoroutine (tool10 ());
	}
	/// <summary>
	/// Ends the burger part: tools[16] is hidden and tool16 plays the fries, home and no-ads
	/// animations 1.2 seconds later.
	/// </summary>
	public void next2 (string cos){
		cus.Play (cos);
		klik.Play ();
		nongol ();
		tools [16].SetActive (false);
		StartCoroutine (tool16 ());
	}
	/// <summary>
	/// Hides the fries button tools[23] that tool17 showed, and plays the fries exit state on mkn.
	/// </summary>
	public void next3 (string minum){
		mnum.Play (minum);
		klik.Play ();
		nongol ();
		mkn.Play ("KentangOut");
		tools [23].SetActive (false);
	}
	/// <summary>
	/// Last step: relocks the same buttons as Start plus 23 and 24, so nothing in the level reacts
	/// again, and akhir plays the replay animation 2.1 seconds later.
	/// </summary>
	public void nextAkhir (string end){
		cus.Play (end);
		mnum.Play ("SodaOut");
		klik.Play ();
		nongol ();
		Menang.Play ();
		StartCoroutine (akhir ());
		tools [24].SetActive (false);
		tools [1].GetComponent<Button> ().interactable = false;
		tools [2].GetComponent<Button> ().interactable = false;
		tools [3].GetComponent<Button> ().interactable = false;
		tools [4].GetComponent<Button> ().interactable = false;
		tools [6].GetComponent<Button> ().interactable = false;
		tools [7].GetComponent<Button> ().interactable = false;
		tools [8].GetComponent<Button> ().interactable = false;
		tools [9].GetComponent<Button> ().interactable = false;
		tools [11].GetComponent<Button> ().interactable = false;
		tools [12].GetComponent<Button> ().interactable = false;
		tools [13].GetComponent<Button> ().interactable = false;
		tools [14].GetComponent<Button> ().interactable = false;
		tools [15].GetComponent<Button> ().interactable = false;
		tools [16].GetComponent<Button> ().interactable = false;
		tools [17].GetComponent<Button> ().interactable = false;
		tools [18].GetComponent<Button> ().interactable = false;
		tools [19].GetComponent<Button> ().interactable = false;
		tools [20].GetComponent<Button> ().interactable = false;
		tools [21].GetComponent<Button> ().interactable = false;
		tools [22].GetComponent<Button> ().interactable = false;
		tools [23].GetComponent<Button> ().interactable = false;
		tools [24].GetComponent<Button> ().interactable = false;
	}
	/// <summary>
	/// Condiment chain: saos opens tools[13] for mustard, and mustard opens tools[11] for patties3,
	/// each after 2.6 seconds.
	/// </summary>
	public void saos (string saus){
		stuffs.Play (saus);
		klik.Play ();
		nongol ();
		StartCoroutine (tool11 ());
		tools [12].GetComponent<Button> ().interactable = false;
		handDown [8].SetActive (false);
	}
	public void mustard (string mustar){
		stuffs.Play (mustar);
		klik.Play ();
		nongol ();
		StartCoroutine (tool12 ());
		tools [13].GetComponent<Button> ().interactable = false;
		handDown [9].SetActive (false);
	}
	public void saos2 (string sos){
		stuffs.Play (sos);
		klik.Play ();
		nongol ();
		handDown [12].SetActive (false);
		tools [14].GetComponent<Button> ().interactable = false;
		StartCoroutine (tool14 ());
	}
	/// <summary>
	/// Fries and drink steps only reveal the next button, tools[23] or tools[24], one second later;
	/// they leave their own buttons and hints as they are.
	/// </summary>
	public void friess(string fryay){
		nampan.Play (fryay);
		klik.Play ();
		nongol ();
		StartCoroutine (tool17 ());
	}
	public void drinkk(string drank){
		dring.Play (drank);
		klik.Play ();
		nongol ();
		StartCoroutine (tool18 ());
	}
	/// <summary>
	/// Hides cover frys[0], enables tools[17] and stores "ktg1" as 1; the other five unlock methods
	/// repeat this for tools[18] to tools[22] with their own keys.
	/// </summary>
	public void unlockFries1(){
		frys [0].SetActive (false);
		tools [17].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt("ktg1", 1);
	}
	public void unlockFries2(){
		frys [1].SetActive (false);
		tools [18].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt("ktg2", 1);
	}
	public void unlockFries3(){
		frys [2].SetActive (false);
		tools [19].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt("ktg3", 1);
	}
	public void unlockSoda(){
		drink [0].SetActive (false);
		tools [20].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt ("mnum1",1);
	}
	public void unlockLime(){
		drink [1].SetActive (false);
		tools [21].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt ("mnum2",1);
	}
	public void unlockCola(){
		drink [2].SetActive (false);
		tools [22].GetComponent<Button> ().interactable = true;
		PlayerPrefs.SetInt ("mnum3",1);
	}
	/// <summary>
	/// Reloads build index 1 and leaves PlayerPrefs as they are.
	/// </summary>
	public void replay(){
		klik.Play ();
		SceneManager.LoadScene (1);
		GetComponent<AdsManager>().hideBannerView();
	}
	public void cisy(){
		klik.Play ();
		SceneManager.LoadScene (2);
		// Because the scene loads after this frame, DeleteAll runs first, so the new level starts
		// with no saved keys, the unlock keys and noAdsEnable included; bigy does the same for
		// build index 3.
		PlayerPrefs.DeleteAll ();
		GetComponent<AdsManager>().hideBannerView();
	}
	public void bigy(){
		klik.Play ();
		SceneManager.LoadScene (3);
		PlayerPrefs.DeleteAll ();
		GetComponent<AdsManager>().hideBannerView();
	}
	/// <summary>
	/// Each toolN coroutine is the delayed half of a step: until its wait ends, the next button
	/// stays locked and its hint hidden.
	/// </summary>
	IEnumerator tool1(){
		yield return new WaitForSeconds (0.6f);
		tools [1].GetComponent<Button> ().interactable = true;
		handDown [1].SetActive (true);
	}
	IEnumerator tool2(){
		yield return new WaitForSeconds (0.6f);
		tools [2].GetComponent<Button> ().interactable = true;
		handDown [2].SetActive (true);
	}
	IEnumerator tool3(){
		yield return new WaitForSeconds (0.6f);
		tools [3].GetComponent<Button> ().interactable = true;
		handDown [3].SetActive (true);
	}
	/// <summary>
	/// Opens tools[6] rather than tools[4]; tools[4] only opens after tool6, two steps later.
	/// </summary>
	IEnumerator tool4(){
		yield return new WaitForSeconds (5.1f);
		tools [6].GetComponent<Button> ().interactable = true;
		tools [5].SetActive (false);
		handDown [4].SetActive (true);
	}
	IEnumerator tool5(){
		yield return new WaitForSeconds (0.5f);
		tools [7].GetComponent<Button> ().interactable = true;
		handDown [5].SetActive (true);
	}
	IEnumerator tool6(){
		yield return new WaitForSeconds (0.5f);
		handDown [6].SetActive (true);
		tools [4].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool7(){
		yield return new WaitForSeconds (0.5f);
		// Reuses the stove hint handDown[3] for the second cooking pass.
		handDown [3].SetActive (true);
		tools [8].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool8(){
		yield return new WaitForSeconds (5.1f);
		tools [5].SetActive (false);
		handDown [7].SetActive (true);
		tools [9].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool9(){
		yield return new WaitForSeconds (0.6f);
		// Only activates tools[10]; Start never locked it, so it can be tapped at once.
		tools [10].SetActive (true);
	}
	IEnumerator tool10(){
		yield return new WaitForSeconds (1f);
		tools [12].GetComponent<Button> ().interactable = true;
		handDown [8].SetActive (true);
	}
	IEnumerator tool11(){
		yield return new WaitForSeconds (2.6f);
		tools [13].GetComponent<Button> ().interactable = true;
		handDown [9].SetActive (true);
	}
	IEnumerator tool12(){
		yield return new WaitForSeconds (2.6f);
		handDown [10].SetActive (true);
		tools [11].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool13(){
		yield return new WaitForSeconds (0.5f);
		handDown [12].SetActive (true);
		tools [14].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool14(){
		yield return new WaitForSeconds (2.6f);
		handDown [11].SetActive (true);
		tools [15].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool15(){
		yield return new WaitForSeconds (1f);
		// tools[16] was locked in Start, so it must be both activated and enabled here.
		tools [16].SetActive (true);
		tools [16].GetComponent<Button> ().interactable = true;
	}
	IEnumerator tool16(){
		yield return new WaitForSeconds (1.2f);
		mkn.Play ("KentangIn");
		hom.Play ("HomeButton");
		noo.Play ("NoAdsTurun");
	}
	IEnumerator tool17(){
		yield return new WaitForSeconds (1f);
		tools [23].SetActive (true);
	}	
	IEnumerator tool18(){
		yield return new WaitForSeconds (1f);
		tools [24].SetActive (true);
	}
	IEnumerator akhir(){
		yield return new WaitForSeconds (2.1f);
		cus.Play ("PlayAgainReg");
	}
}
