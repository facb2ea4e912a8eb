/*
 * Runs the main menu. Start shows page01, applies the saved music setting, shows the loader for
 * 2.5 seconds, updates launch counters and the rate-us label, and starts Google Analytics. The
 * other methods are UI handlers that switch the active page, open store or web pages, or toggle
 * music. Start writes several PlayerPrefs keys, and those values decide what later handlers do.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public GameObject page01;
	public GameObject page02;
	public GameObject page03;
	public GameObject page04;

	public GameObject loader;

	public GameObject proOly; 
	public GameObject easyOly;
	public GameObject infoPopup;

	public AudioSource music;
	public UILabel rateus;

	void Start () {
		page02.SetActive(false);
		page03.SetActive(false);
		page04.SetActive(false);
		page01.SetActive(true);

		// A stored MUSIC value of 1 means music is off. Any other value, including the default 0,
		// plays it.
		if(PlayerPrefs.GetInt("MUSIC",0)==1)
		{
			music.Stop();
		}else
		{
			music.Play();
		}

		openLoader();
		// closeLoader is called by name after 2.5 seconds, so renaming it would silently break the
		// timer.
		Invoke("closeLoader",2.5f);

		// These ad counters are set back to zero each time the menu loads.
		PlayerPrefs.SetInt ("admobCount",0);
		PlayerPrefs.SetInt ("appnextCount",0);
		PlayerPrefs.SetInt ("chartboostCount",0);

		int opencount=PlayerPrefs.GetInt ("opencount",0);
		opencount++;
		PlayerPrefs.SetInt ("opencount",opencount);
		statics.moneyEnable=false;
		// The count includes this launch, so statics.moneyEnable first becomes true on the fourth
		// launch, when the stored 3 becomes 4.
		if(opencount>3)
		{
			statics.moneyEnable=true;
		}

		// The rateus flag flips on every menu load, and the label is set to match the target that
		// goWebSite will open. For example, a stored 0 becomes 1 with the short web label; a click
		// then opens the website and flips the flag back to 0 with the rate-us label.
		if(PlayerPrefs.GetInt("rateus",0)==0)
		{
			PlayerPrefs.SetInt("rateus",1);
			rateus.text="www.examplestudio.example";
			rateus.height=40;
		}else
		{
			PlayerPrefs.SetInt("rateus",0);
			rateus.text="! rate us !\r\n* * * * *";
			rateus.height=101;
		}

		//加载Google Analytics跟踪对象
		GoogleAnalytics.StartTracking();
		GoogleAnalytics.Client.SendScreenHit ("MainMenu");
	}

	void StartClick()
	{
		page02.SetActive(false);
		page03.SetActive(false);
		page04.SetActive(true);
		page01.SetActive(false);

	}
	/// <summary>
	/// page03 is left in whatever state it was in.
	/// </summary>
	void CustomizeClick()
	{
		page02.SetActive(true);
		page01.SetActive(false);
		page04.SetActive(false);
	}

	void SettingClick()
	{
		page02.SetActive(false);
		page01.SetActive(false);
		page04.SetActive(false);
		page03.SetActive(true);
	}

	void ExitClick()
	{
		Application.Quit();
	}

	void CustomizeClose()
	{
		page02.SetActive(false);
		page01.SetActive(true);
	}

	void SettingExit()
	{
		page02.SetActive(false);
		page01.SetActive(true);
		page03.SetActive(false);
	}

	void moregame()
	{
		Application.OpenURL("market://search?q=pub:ExampleStudio");
	}

	void levelclick()
	{
		Debug.Log("yes");
	}

	void levelBack()
	{
		page02.SetActive(false);
		page03.SetActive(false);
		page04.SetActive(false);
		page01.SetActive(true);
	}

	void openLoader()
	{
		loader.SetActive(true);
	}

	void closeLoader()
	{
		loader.SetActive(false);
	}

	void goWebSite()
	{
		if(PlayerPrefs.GetInt("rateus",0)==0)
		{
			Application.OpenURL ("market://details?id=com.examplestudio.cardriver2");
			PlayerPrefs.SetInt("rateus",1);
			rateus.text="www.examplestudio.example";
			rateus.height=40;

		}else
		{
			Application.OpenURL ("http://www.examplestudio.example");
			PlayerPrefs.SetInt("rateus",0);
			rateus.text="! rate us !\r\n* * * * *";
			rateus.height=101;
		}
	}

	void GoFacebook()
	{
		Application.OpenURL ("market://search?q=examplestudio");
	}

	void BuyNowBaby()
	{


		GoogleAnalytics.Client.SendEventHit("Main Menu", "Car Driver (Pro)", "Click", 0);
		Application.OpenURL("market://details?id=com.examplestudio.cardriver2ex");
	}
	void easyPlay()
	{
		GoogleAnalytics.Client.SendEventHit("Main Menu", "Car Driver (Easy)", "Click", 0);
		Application.OpenURL("market://details?id=com.examplestudio.cardriver2ex");
	}
	void openInfo()
	{
		Application.OpenURL("market://details?id=com.examplestudio.cardriver3");
	}
	void closeInfo()
	{
		infoPopup.SetActive(false);
	}

	void faceClick()
	{
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}

	void twitClick()
	{
		Application.OpenURL("https://twitter.com/ExampleStudio");
	}

	void edinClick()
	{
		Application.OpenURL("https://www.linkedin.com/in/examplestudio"); 
	}
						
	/// <summary>
	/// Playback starts only when music is not already playing, so turning it on twice does not
	/// restart the track.
	/// </summary>
	void changeMusic(bool statu)
	{

		if(statu)
		{
			if(!music.isPlaying)
			{
				music.Play();
			}
		}else
		{
			music.Stop();
		}
	}
}
