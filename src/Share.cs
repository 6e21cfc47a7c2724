/*
 * Shares a fixed subject and body through an Android send intent, and opens the game's store page
 * for rating.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Share : MonoBehaviour{

	private string subject = "Whooa Make Your Own Pizza";
	private string body = "http://link.example/cooking-game Download for FREE!";

	public void shareText(){
		//Create intent for action send
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");

		// Intent setters return the intent itself, so they are called with an AndroidJavaObject
		// return type and the result is ignored.
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");

		//put text and subject extra
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);

		//start the intent from the current activity
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The intent is started from Unity's current activity; these JNI classes work only on an
		// Android player.
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}

	public void OnRateButtonClick() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.brinonor.happy.burger.maker");
	}
}
