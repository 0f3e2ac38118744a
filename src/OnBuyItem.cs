/*
 * Drives the purchase prompt for two consumable items. OnDaoDan and OnDanQi move the panel into
 * view with a matching sprite and show only that item's buy button. The Buy methods either send an
 * order to the Android activity when Player.IsCharge is true, or otherwise add one item directly,
 * refresh the count label, hide the panel and restore normal game speed.
 */
using UnityEngine;

public class OnBuyItem : MonoBehaviour {
	public UISprite pSprite;
	public UIPanel pItemPanel;

	public UISprite _Button1;
	public UISprite _Button2;

	
	public UILabel _daodan;
	public UILabel _danqi;

	public void OnDaoDan()
	{
		pSprite.spriteName = "tishi_daodan";
		// The panel is shown by moving it to the origin and hidden by moving it to y = -2000.
		pItemPanel.transform.localPosition = new Vector3(0,0,0);
		// Only one buy button is visible at a time; scaling the other to zero hides it.
		_Button1.transform.localScale = new Vector3(1,1,1);
		_Button2.transform.localScale = new Vector3(0,0,0);
	}
	public void OnDanQi()
	{
		pSprite.spriteName = "tishi_danqi";
		pItemPanel.transform.localPosition = new Vector3(0,0,0);
		_Button2.transform.localScale = new Vector3(1,1,1);
		_Button1.transform.localScale = new Vector3(0,0,0);
	}
	public void OnClose()
	{
		// Resets the time scale to 1 so gameplay runs at normal speed again once the prompt
		// closes.
		Time.timeScale = 1.0f;

		pItemPanel.transform.localPosition = new Vector3(0,-2000f,0);
	}
	public void BuyDaoDan()
	{
		Player p = Player.GetInstance();
		if (p.IsCharge) {
			// With IsCharge set, the purchase is passed to the Android activity's order method
			// with a code and a name, and no item is granted in this method.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					object[] args = { "5136147", "车载导弹" };
					jo.Call ("order", args);
				}
			}
		} else {
			
			// Outside the Garage scene, the in-game SocketUI count is also raised by one so the
			// change shows immediately.
			if (Application.loadedLevelName != "Garage") {
				FindObjectOfType<SocketUI> ().AddSocket (1);
			}
			// Item type 1 is the count shown in _daodan, and type 2 is the count shown in _danqi.
			p.SetItemNum (1, 1);
			_daodan.text = p._Missile.ToString ();
			
			
			pItemPanel.transform.localPosition = new Vector3 (0, -2000f, 0);
			Time.timeScale = 1.0f;
		}
		print ("购买导弹回调！");
	}
	public void BuyDanQi()
	{
		Player p = Player.GetInstance();
		if (p.IsCharge) {
			print ("购买氮气回调！");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					object[] args = { "5136148", "氮气增压" };
					jo.Call ("order", args);
				}
			}
		} else {
			// Same flow as BuyDaoDan, but for item type 2, the No2UI counter and the _danqi label.
			if(Application.loadedLevelName != "Garage")
			{
				FindObjectOfType<No2UI>().AddNo2(1);
			}
			p.SetItemNum(2,1);
			_danqi.text =p._Nitrogen.ToString();
			
			pItemPanel.transform.localPosition = new Vector3(0,-2000f,0);
			Time.timeScale = 1.0f;
		}

	}
}
