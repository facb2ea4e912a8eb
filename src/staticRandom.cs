/*
 * Returns a random blink delay from a fixed list of 0.2 to 4 seconds, creating the shared
 * generator on first use.
 */
using UnityEngine;

public class staticRandom : MonoBehaviour {

	private static float[] blinkTimes=new float[]{0.2f,0.4f,0.6f,0.8f,1f,1.2f,1.4f,1.8f,2f,2.1f,2.2f,2.3f,2.4f,2.5f,2.6f,2.7f,2.8f,2.9f,3f,3.1f,3.2f,3.3f,3.4f,3.5f,3.6f,3.7f,3.8f,4f};
	static bool isStart=false;
	private static System.Random rnd;
	public static float GetBlinkTime()
	{
		if(!isStart)
		{
			rnd=new System.Random();
			isStart=true;
		}


		// The upper bound is exclusive, so every index can be picked.
		return blinkTimes[rnd.Next(0,blinkTimes.Length)];
	
	}
}
