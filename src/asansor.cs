/*
 * Plays a tween that moves the lift between two set positions, two seconds after a collider first
 * enters its trigger.
 */
using UnityEngine;

public class asansor : MonoBehaviour {

    public TweenPosition tw;
    public Vector3 from;
    public Vector3 to;
    private bool state;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnEnterLift()
    {
        tw.from = from;
        tw.to = to;
        tw.delay = 2f;
        tw.ResetToBeginning();
        tw.Play(true);
        state = true;
    }
    void OnTriggerEnter(Collider other)
    {
        // state stays true once set, so later entries do nothing.
        if (!state)
        {
            OnEnterLift();
        }
    }
}
