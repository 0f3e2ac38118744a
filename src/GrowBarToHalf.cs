/*
 * Starts a one-second tween that grows the bar's X scale from zero to half its full width.
 */
using UnityEngine;

public class GrowBarToHalf : MonoBehaviour {
	public TweenScale _scale;

	void Start () {
		_scale.from = new Vector3(0,1.0f,1.0f);
		_scale.to = new Vector3(0.5f,1.0f,1.0f);
		_scale.duration = 1.0f;
		_scale.PlayForward();
	}
	
	void Zhendong () {
	}
}
