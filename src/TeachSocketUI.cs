/*
 * When enabled, turns the socket button on and Button_No2 off, then adds one missile use.
 */
using UnityEngine;

public class TeachSocketUI : MonoBehaviour 
{
	public SocketUI _socket;

	void OnEnable()
	{
		_socket.gameObject.GetComponent<UIButton>().enabled = true;
		GameObject.Find("Button_No2").GetComponent<UIButton>().enabled = false;
		_socket.AddSocket(1);
		
		
	}

}
