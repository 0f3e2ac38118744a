// Small working replacement of NGUI's tweens (global namespace, as NGUI is), written for this
// project from what its scripts call: each moves its own object's transform or widget alpha from
// "from" to "to" over "duration", on unscaled time, takes its first step when played, and
// switches itself off at the end.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public float tweenFactor;
	float mDirection = 1;

	void Update()
	{
		tweenFactor = Mathf.Clamp01(tweenFactor + mDirection * (duration > 0 ? Time.unscaledDeltaTime / duration : 1));
		Sample(tweenFactor);
		if ((mDirection > 0 && tweenFactor >= 1) || (mDirection < 0 && tweenFactor <= 0))
			enabled = false;
	}

	public void PlayForward() { mDirection = 1; enabled = true; Update(); }

	public void PlayReverse() { mDirection = -1; enabled = true; Update(); }

	public void ResetToBeginning()
	{
		tweenFactor = mDirection < 0 ? 1 : 0;
		Sample(tweenFactor);
	}

	protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	protected override void Sample(float factor) { transform.localPosition = from + (to - from) * factor; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	protected override void Sample(float factor) { transform.localScale = from + (to - from) * factor; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;
	protected override void Sample(float factor) { transform.localRotation = Quaternion.Euler(from + (to - from) * factor); }
}

public class TweenAlpha : UITweener
{
	public float from = 1;
	public float to = 1;

	protected override void Sample(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
			widget.alpha = from + (to - from) * factor;
	}
}
