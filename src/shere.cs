/*
 * Captures the screen as a PNG in the app's persistent data folder. Outside the editor, it passes
 * the file to an Android send intent so the user can choose an app to share it with.
 */
using UnityEngine;
using System.Collections;

public class shere : MonoBehaviour {


	void onShare()
	{
		StartCoroutine(shareScreenshot());
	}

	public IEnumerator shareScreenshot()
	{
		// Pixels are read only after the frame has finished rendering; reading earlier could
		// capture an incomplete image.
		yield return new WaitForEndOfFrame();
		Texture2D screenTexture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
		screenTexture.ReadPixels(new Rect(0f,0f,Screen.width,Screen.height),0,0);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		Destroy(screenTexture);

		// The name only has one-second resolution, so two shares within the same second write the
		// same file.
		string destination = System.IO.Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		System.IO.File.WriteAllBytes(destination, dataToSave);
		Debug.Log (destination);
		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://" + destination);

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);// 添加分享内容  

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "Yes Beybe");
			intentObject.Call<AndroidJavaObject>("setType", "*/*");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity",intentObject); // 开始分享  
		}
		

	}
}
