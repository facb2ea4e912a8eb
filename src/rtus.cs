/*
 * Rate prompt: Goo stores RTUS as 11, opens the store page and hides the panel.
 */
using UnityEngine;

public class rtus : MonoBehaviour {

	void closePanel()
	{
		gameObject.SetActive(false);
	}

	void Goo()
	{
		PlayerPrefs.SetInt("RTUS",11);
		Application.OpenURL("market://details?id=com.examplestudio.cardriver2");
		gameObject.SetActive(false);
	}
}
