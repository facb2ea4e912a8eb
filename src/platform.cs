/*
 * Rotates a platform and its companion object around the y axis once something enters its trigger.
 * The entering object's parent is reparented so it rides along. Rotation stops for good past the
 * angle to, unless loop is set.
 */
using UnityEngine;

public class platform : MonoBehaviour {

	public GameObject platformObj;
	public GameObject engellerObj;
	public float to;
	public bool loop;
	public bool onStart;
	bool enter=false;
	bool close=false;
	// Use this for initialization
	void Start () {
		if(onStart)
		{
			enter=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(enter)
		{
			// 5 times 1.2 gives 6 degrees per second, so going from 0 to to = 90 takes about 15
			// seconds.
			platformObj.transform.Rotate(new Vector3(0f,5f*Time.deltaTime*1.2f,0f));
			engellerObj.transform.Rotate(new Vector3(0f,5f*Time.deltaTime*1.2f,0f));
			if(loop==false)
			{
				// eulerAngles.y stays within 0 to 360, so a non-looping platform stops only if to
				// is below 360.
				if(platformObj.transform.rotation.eulerAngles.y>to)
				{
					enter=false;
					close=true;
				}
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(close==false)
		{
			// Once rotating, including when started by onStart, later entries are not reparented.
			if(enter==false)
			{
				enter=true;
				other.gameObject.transform.parent.transform.parent=platformObj.transform;
				other.gameObject.transform.parent.transform.SendMessage("resetCenter");
			}

		}
	}

	void OnTriggerExit(Collider other)
	{
		other.gameObject.transform.parent.transform.parent=null;
		other.gameObject.transform.parent.transform.SendMessage("resetCenter");

	}

	public void OnEndTween()
	{

	}
}
