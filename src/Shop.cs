/*
 * Opens and closes a shop panel with the _pos tween, choosing the label and sprites by Player's
 * _NovicePackage flag.
 */
using UnityEngine;

public class Shop : MonoBehaviour 
{
	public TweenPosition _pos;
	public UILabel _label;
	public UISprite _biaoti;
	public UISprite _sprite;

	public void OnShopScene()
	{
		Player player = Player.GetInstance ();

		// Shows 6 with the xinshou sprites while _NovicePackage is false, and 30 otherwise.
		if(!player._NovicePackage)
		{		
			_label.text = 6.ToString ();
			_biaoti.spriteName = "xinshou";
			_sprite.spriteName = "xinshoulibao";
		}
		else
		{
			_label.text = 30.ToString ();
			_biaoti.spriteName = "jisu";
			_sprite.spriteName = "quancheliangjiesuo";
		}
		_pos.PlayForward ();
	}

	public void CloseShopScene()
	{
		_pos.PlayReverse ();
	}
}
