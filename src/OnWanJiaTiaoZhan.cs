/*
 * Shows the challenge panel at the origin with one of two sprites chosen by Player._suo8, and
 * hides it by moving it to y = 12000.
 */
using UnityEngine;

public class OnWanJiaTiaoZhan : MonoBehaviour {
	public UIPanel _Wanjiatiaozhan;
	public UISprite _sprite;
	public void OnWanjia()
	{
		Player p = Player.GetInstance();
		
		if (p._suo8) {
			_sprite.spriteName = "tishi_tiaozhan2";
		}else{
			_sprite.spriteName = "tishi_tiaozhan1";
		}
		_Wanjiatiaozhan.transform.localPosition = new Vector3(0,0,0);
		
	}
	public void Onclose()
	{
		
		_Wanjiatiaozhan.transform.localPosition = new Vector3(0,12000,0);
	}
	
}
