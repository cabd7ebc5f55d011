using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DailyMissionPlayer : MonoBehaviour
{

    public Button playB;
    // Start is called before the first frame update
    void Start()
    {
        // Scene name must match a scene included in the build settings.
        playB.onClick.AddListener(()=>{
            SceneManager.LoadScene("DailyMission");
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
