/*
 * When enabled, disables the Button_Socket button and adds one nitrogen use.
 */
using UnityEngine;

public class TeachNo2UI : MonoBehaviour 
{
	public No2UI _no2;
	
	void OnEnable()
	{
		GameObject.Find("Button_Socket").GetComponent<UIButton>().enabled = false;
		_no2.AddNo2(1);
		
	}
	

}
