/*
 * Runs a pause overlay. Pause flips the static Paused flag and then either Resume (shows the menu
 * and stops game time) or pause (hides it and restores time).
 */
using UnityEngine;
using UnityEngine.UI;
public class PauseMenu : MonoBehaviour {

    public static bool Paused ;
    public GameObject pauseMenuUI;

    // Use this for initialization
    void Start ()
    {
        Paused = false;
	}

    // Update is called once per frame
    void Update()
    {

    }
    public void Pause()
    {
        // The flag is flipped before branching, so going from false to true calls Resume, which
        // shows the menu and freezes the game.
        Paused = !Paused;
        if(Paused)
        {
            Resume();
        }else if(!Paused)
        {
            pause();
        }

    }
    public void Resume()
    {
        pauseMenuUI.SetActive(true);
        // A time scale of 0 stops time-scaled motion until pause sets it back to 1.
        Time.timeScale = 0;
        Paused = true;
        print("showPause");
        // Calls showPauseAD on the current Android activity through the Unity player class.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("showPauseAD");
            }
        }


    }
    public void pause()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1;
        Paused = false;
    }


}
