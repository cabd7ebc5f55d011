using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class onclick3 : MonoBehaviour
{

	public Button playB;
	// Use this for initialization
	void Start()
	{
		// Scene name must match a scene listed in build settings.
		playB.onClick.AddListener(() => { SceneManager.LoadScene("Level4"); });


	}

	// Update is called once per frame
	void Update()
	{

	}
}
