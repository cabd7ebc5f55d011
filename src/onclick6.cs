using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class onclick6 : MonoBehaviour
{

	public Button playB;
	// Use this for initialization
	void Start()
	{
		// Scene name must match a scene listed in build settings.
		playB.onClick.AddListener(() => { SceneManager.LoadScene("Mission1"); });


	}

	// Update is called once per frame
	void Update()
	{

	}
}
