/*
 * On start, for screens at least 1920 pixels wide, moves two buttons down 100 units and the slider
 * 100 units right.
 */
using UnityEngine;

public class InitGuanKa : MonoBehaviour {

	public UISprite Button_kaishi;
	public UISprite Button_libao;

	public UISprite _huadongtiao;
	// Use this for initialization
	void Start () 
	{
		//HTC  1920 1080
		if(Screen.width >=1920)
		{
			// Assigning a Vector2 to localPosition sets z to 0, so any depth offset is dropped.
			Vector2 vec2;
			vec2.x = Button_kaishi.transform.localPosition.x;
			vec2.y = Button_kaishi.transform.localPosition.y - 100;
			Button_kaishi.transform.localPosition = vec2;

			Vector2 vec3;
			vec3.x = Button_libao.transform.localPosition.x;
			vec3.y = Button_libao.transform.localPosition.y - 100;
			Button_libao.transform.localPosition = vec3;

			Vector2 vec4;
			vec4.x = _huadongtiao.transform.localPosition.x + 100;
			vec4.y = _huadongtiao.transform.localPosition.y;
			_huadongtiao.transform.localPosition = vec4;
		}
	}
	


}
