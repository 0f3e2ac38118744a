/*
 * Toggles a scale tween on each button press: while _bool is true the press plays it forward,
 * otherwise in reverse.
 */
using UnityEngine;

public class Popups : MonoBehaviour {

	public TweenScale _scale;

	public bool _bool = true;

	public void OnPopupsButton() {

		if (_bool == false) {
			_bool = true;
			_scale.PlayReverse ();
		} else {
            _bool = false;
			_scale.PlayForward();
		}
		
	}
}
