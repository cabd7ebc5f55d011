/*
 * Opens the Google Play page for androidPackageName, or builds an Android ACTION_SEND plain-text
 * intent carrying that page link and starts it through a chooser from the current activity.
 */
using UnityEngine;

public class RateApp : MonoBehaviour {

    public string androidPackageName;
    public string iphonePackageId;
    void Start()
    {

        
    }

	// Update is called once per frame
	void Update () {
		
	}

    public void Rate()
    {
        
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + androidPackageName);
		
		
    }
    public void Share()
    {
        using AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        using AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Intent setters return the intent itself. That returned Java reference is disposed at
        // once, while intentObject keeps the intent in use.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")).Dispose();

        using AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),
            "https://play.google.com/store/apps/details?id=" + androidPackageName).Dispose();
        intentObject.Call<AndroidJavaObject>("setType", "text/plain").Dispose();

        using AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        using AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Fighting Game");
        // The chooser lets the user pick which app shares the link, and shows its title in that
        // dialog.
        currentActivity.Call("startActivity", chooser);

    }
}
