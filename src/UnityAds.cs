/*
 * Initializes Unity Ads on start and shows video ads, rewarding a finished view. Callers choose
 * the reward target first: ShowRewardedAd stores a GameObject and ShowRewardedAdGoBtn a Button,
 * each clearing the other, and the result callbacks read whichever is set.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
public class UnityAds : MonoBehaviour
{
	GameObject tempObj;
	UnityEngine.UI.Button tempBtn;

	[SerializeField]
	string gameID = "YOUR_UNITY_ADS_GAME_ID";

	void Start(){
		Advertisement.Initialize (gameID, false);
	}

	public void ShowRewardedAd(GameObject target){
		tempObj = target;
		tempBtn = null;
		ShowRewardedVideo ();
	}
	public void ShowRewardedAdGoBtn(UnityEngine.UI.Button button){
		tempBtn = button;
		tempObj = null;
		ShowRewardedVideo ();
	}
	void ShowRewardedVideo ()
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;

		Advertisement.Show ("rewardedVideo", options);
	}

	void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished) {
			if (tempObj != null) {
				
			} else if (tempBtn != null) {
				// The reward replays the stored button's click listeners, as if the player had
				// tapped it.
				tempBtn.onClick.Invoke ();
			}

		} else if (result == ShowResult.Skipped) {
			Debug.LogWarning ("Video was skipped - Do NOT reward the player");
		} else if (result == ShowResult.Failed) {
			Debug.LogError ("Video failed to show");
		}
	}

	public void ShowAd(string zone=""){
		// An empty zone becomes null, so IsReady and Show use the default placement; if no ad is
		// ready, nothing is shown and no callback runs.
		if (string.Equals (zone, string.Empty)) {
			zone = null;
		}

		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;

		if(Advertisement.IsReady(zone))
		{
			Advertisement.Show(zone, options);
		}

	}

	void AdCallbackhandler(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			Debug.Log("Ad Finished. Rewarding player...");
			if (tempObj == null) {
			} else if (tempObj.GetComponent<AmericanFavorite> ()) {
				tempObj.GetComponent<AmericanFavorite> ().unlockFries1 ();
			} else if(tempObj.GetComponent<AmericanFavorite> ()){
				tempObj.GetComponent<AmericanFavorite> ().unlockFries2 ();
			} else if(tempObj.GetComponent<AmericanFavorite> ()){
				tempObj.GetComponent<AmericanFavorite> ().unlockFries3 ();
			}
			print ("yeay dapet coin ");
			break;
		case ShowResult.Skipped:
			Debug.Log("Ad skipped. Son, I am dissapointed in you");
			break;
		case ShowResult.Failed:
			Debug.Log("I swear this has never happened to me before");
			break;
		}
	}

	IEnumerator WaitForAd()
	{
		// Pauses game time while an ad shows: it saves timeScale, waits one frame, polls isShowing
		// each frame, then restores the saved value.
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		yield return null;

		while(Advertisement.isShowing)
			yield return null;

		Time.timeScale = currentTimeScale;
	}
}
