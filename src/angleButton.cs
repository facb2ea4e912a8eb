/*
 * Forwards a click on this object to the target as a SetDistance message.
 */
using UnityEngine;

public class angleButton : MonoBehaviour {

    public GameObject target;

	void OnClick () {
        target.SendMessage("SetDistance");
	}
}
