/*
 * Runs the character selection screen. The first instance is kept in the static mInstance. Each
 * frame, stored Suo1 and Suo2 flags equal to 1 hide the matching lock overlays. PlayerClick saves
 * the chosen number and loads OneOnOne. PlayerClick1 and PlayerClick2 ask the Android activity to
 * show a video ad. unLockHero1 and unLockHero2 hide a lock and save its flag so it stays hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PlayerSelection_SingleFight : MonoBehaviour {

	public static PlayerSelection_SingleFight mInstance;
    public GameObject lock1;
    public GameObject lock2;

    // Use this for initialization
    void Start () {
		
		if(mInstance==null)
		{
			mInstance=this;
		}
	}

	// Update is called once per frame
	void Update () {
        // These flags are checked every frame, so one set elsewhere takes effect on the next
        // frame. GetInt returns 0 for a missing key, which leaves the locks shown.
        if(PlayerPrefs.GetInt("Suo1")==1){
            lock1.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Suo2")==1){
            lock2.SetActive(false);
        }
    }
		
	public void PlayerClick(int playerNumber)
	{
        // The chosen number is saved before the scene loads, so the OneOnOne scene can read it.
        PlayerPrefs.SetInt("playerNumber", playerNumber);

        SceneManager.LoadScene("OneOnOne");
    }
    public void PlayerClick1()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("showVideoAd1");
            }
        }
    }
    public void PlayerClick2(){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("showVideoAd2");
            }
        }
    }
    public void unLockHero1(){
        lock1.SetActive(false);
        PlayerPrefs.SetInt("Suo1",1);
    }
    public void unLockHero2(){
        lock2.SetActive(false);
        PlayerPrefs.SetInt("Suo2",1);
    }
}
