// Stand-in for NGUI, which is not here: the widgets' fields, and a TweenPosition that moves its object.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public enum Pivot { Center }

	public int width, height;
	public Pivot pivot;
}

public class UILabel : UIWidget {
	public string text;
}

public class UITexture : UIWidget {
	public Texture2D mainTexture;
}

// Moves from `from` to `to` over its duration, once the delay after Play has passed.
public class TweenPosition : MonoBehaviour {
	public Vector3 from, to;
	public float delay, duration = 1f;
	float start = float.MaxValue;

	public void ResetToBeginning() => transform.localPosition = from;

	public void Play(bool forward) => start = Time.time + delay;

	void Update() {
		if (Time.time >= start)
			transform.localPosition = Vector3.Lerp(from, to, Math.Min(1f, (Time.time - start) / duration));
	}
}
