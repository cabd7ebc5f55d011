// Replacement for the LUI menu camera control asset, which can't be had here: only what the game calls.
using UnityEngine;

public class LUI_MenuCamControl : MonoBehaviour
{
    public static LUI_MenuCamControl mInstance;
    public GameObject lock3;

    void Start()
    {
        if (mInstance == null)
        {
            mInstance = this;
        }
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("Suo3") == 1)
        {
            lock3.SetActive(false);
        }
    }

    public void oneVsOneCallBack()
    {
        lock3.SetActive(false);
        PlayerPrefs.SetInt("Suo3", 1);
    }
}
