/*
 * Downloads a text file named after kimlik and, on one run in three, its matching image. It then
 * shows the image in a popup that opens the downloaded text as a link when clicked. Start does the
 * downloads as a coroutine, and Update shows the popup once the image is ready.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class myadd : MonoBehaviour {


	public string kimlik;
	public UITexture addPopup;
	public GameObject parentPopup;
	public GameObject smartButton;
	private Texture2D adTexture;
	private bool isReklam=false;
	private bool isLoad=false;
	private string clickUrl;

	IEnumerator Start () {
		bool notShow=false;
		// The stored addcount cycles 1, 2, 0. A stored 2 becomes -1 and then 0 after the
		// increment. Only a stored 0 sets notShow, which is the case that loads the image.
		int count=PlayerPrefs.GetInt("addcount",1);
		if(count==0)
		{
			notShow=true;
		}else if(count>=2)
		{
			count=-1;
			notShow=false;
		}
		count++;
			PlayerPrefs.SetInt("addcount",count);
		string url = "http://www.adserver.example/myadd/"+kimlik+".txt";
		WWW www = new WWW(url);
		yield return www;

		if (string.IsNullOrEmpty(www.error))
		{
			clickUrl = www.text;
			Debug.Log(clickUrl);

		}else
		{
			// "0" marks a failed download and keeps the popup hidden.
			clickUrl="0";
		}
		Debug.Log (notShow);
		if(notShow)
		{
		if(clickUrl=="0")
		{
			isReklam=false;
		}else
		{
			string imgUrl="http://www.adserver.example/myadd/"+kimlik+".jpg";
			WWW img = new WWW(imgUrl);
			Debug.Log(imgUrl);
			yield return img;
			adTexture=img.texture;
			// Images 500 pixels wide or narrower are never shown.
			if(adTexture.width>500)
			{
				isReklam=true;
				isLoad=true;
				Debug.Log(adTexture.width);
			}

		}
		}
		
	}

	void Update()
	{
		if(isReklam&&isLoad)
		{
			// Clearing isLoad makes Update set up the popup only once.
			isLoad=false;
		addPopup.mainTexture=adTexture;
		addPopup.width=adTexture.width;
		addPopup.height=adTexture.height;
		addPopup.pivot=UIWidget.Pivot.Center;
		addPopup.transform.localPosition=Vector3.zero;
		parentPopup.SetActive(true);
		Debug.Log("Show PopUp");
		appnextAndroid.hideMoreGames();
		smartButton.SetActive(false);
		}
	}

	void addPopupClick()
	{
		parentPopup.SetActive(false);
		Application.OpenURL(clickUrl);
	}

	void addClose()
	{
		parentPopup.SetActive(false);
	}

}
