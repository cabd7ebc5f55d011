/*
 * Keeps one object alive across scene loads that calls GetNum on the current Android activity at
 * start, then handles string results by storing flags in PlayerPrefs or forwarding unlocks to menu
 * objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Admob_Ads : MonoBehaviour
{
	public static Admob_Ads instance;

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
			// Later copies are destroyed in the else branch, so only the first instance persists.
			DontDestroyOnLoad(this);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	private void Start()
	{
		using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("GetNum");
		}
	}
	public void GetNumCallBack(string index) {
		// Any value other than "0", including null, stores 1.
		if (index == "0") {
			PlayerPrefs.SetInt("HeiBao",0);
		}else {
			PlayerPrefs.SetInt("HeiBao",1);
		}
	}
	public void unLockHeroCallBack(string index) {
		if (index == "1") {
			PlayerSelection_SingleFight.mInstance.unLockHero1();
		}else {
			PlayerSelection_SingleFight.mInstance.unLockHero2(); 
		}
	}
	public void unLockLeiTaiCallBack() {
		// Without a live menu camera control, the unlock is saved as "Suo3" instead.
		if (LUI_MenuCamControl.mInstance != null) {
			LUI_MenuCamControl.mInstance.oneVsOneCallBack();
		}else {
			PlayerPrefs.SetInt("Suo3",1);
		}
	}
}
