/*
 * Sets timeScale to 1 so the 0.2 s Invoke can fire. It then starts a tween 100 units left and down
 * from the current spot and pauses time at 0.
 */
using UnityEngine;

public class TeachFinger : MonoBehaviour {

	/// <summary>
	/// tween
	/// </summary>
	private TweenPosition _tp;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		Invoke("StartTweenPos", 0.2f);
	}
	
	
	private void StartTweenPos()
	{
		_tp = GetComponent<TweenPosition>();
		_tp.from = transform.localPosition;
		_tp.to = new Vector3(_tp.from.x - 100f ,_tp.from.y - 100f, _tp.from.z);
		_tp.enabled = true;
		Time.timeScale = 0;
		
	}
	

}
