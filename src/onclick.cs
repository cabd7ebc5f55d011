using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class onclick : MonoBehaviour
{

	public Button playB;
	// Use this for initialization
	void Start()
	{
		// Scene name must match a scene listed in build settings.
		playB.onClick.AddListener(() => { SceneManager.LoadScene("Level1"); });


	}

	// Update is called once per frame
	void Update()
	{

	}
}
