/*
 * When enabled, turns off both the nitrogen and socket buttons.
 */
using UnityEngine;

public class TeachOver : MonoBehaviour 
{
	public UIButton _no2;
	public UIButton _socket;
	
	void OnEnable()
	{
		_no2.enabled = false;
		_socket.enabled = false;
	}
	
}
