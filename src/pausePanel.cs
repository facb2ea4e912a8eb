/*
 * Handles the pause panel. The first child is the pause overlay, and game actions are sent by name
 * to the object called body.
 */
using UnityEngine;


public class pausePanel : MonoBehaviour {
	void playClick()
	{
		transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("body").SendMessage("playCont");
	}

	void clickPause()
	{
		transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("body").SendMessage("HardBreak");
	}

	void goMenu()
	{
		Application.LoadLevel("startmenu");
	}

	void resetGame()
	{
		// If no body object exists, the resulting exception is discarded.
		try{
		GameObject.Find("body").SendMessage("resetGame");
		}catch{}
	}


}
