using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class onclick1 : MonoBehaviour
{

	public Button playB;
	// Use this for initialization
	void Start()
	{
		// Scene name must match a scene listed in build settings.
		playB.onClick.AddListener(() => { SceneManager.LoadScene("Level2"); });


	}

	// Update is called once per frame
	void Update()
	{

	}
}
