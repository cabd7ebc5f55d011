using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class onclick4 : MonoBehaviour
{

	public Button playB;
	// Use this for initialization
	void Start()
	{
		// Scene name, space included, must match a build settings entry.
		playB.onClick.AddListener(() => { SceneManager.LoadScene("Game 2"); });


	}

	// Update is called once per frame
	void Update()
	{

	}
}
