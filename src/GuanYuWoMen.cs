/*
 * Shows the sprite object by scaling it to 1 and hides it by scaling it to 0; it stays active
 * throughout.
 */
using UnityEngine;

public class GuanYuWoMen : MonoBehaviour {

	public GameObject sprite;

	public void OnGuanYuWoMen()
	{

		sprite.transform.localScale = new Vector3(1f,1f,1f);


		print("222222222222");
	}

	public void OnClose()
	{
		sprite.transform.localScale = new Vector3(0f,0f,0f);
		print("112121212121212");
	}




}
