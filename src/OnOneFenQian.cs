/*
 * Handles buying the small pack. With IsCharge set, the order goes to the Android activity;
 * otherwise both item counts are raised, the pack flags are set, and the labels are refreshed
 * before the panel moves away to y = 2000.
 */
using UnityEngine;

public class OnOneFenQian : MonoBehaviour {
	public UIPanel onefenqian;


	public UILabel _danqi;
	public UILabel _daodan;

	public void OnBuyOnefenqian()
	{
		
		Player p = Player.GetInstance();
		if (p.IsCharge) {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					//调用Java
					object[] args = { "5136156" ,"小礼包"};
					jo.Call ("order", args);
				}
			}
		} else {
			
			p.SetItemNum(1,2);
			
			p.SetItemNum(2,2);
			p.SetOneLiBao();
			// Once _Newbie_buy is set here, the other pack handlers call SetNumber(3) instead of
			// SetNumber(1).
			p._Newbie_buy = true;
			p.SetNumber(2);
			
			_daodan.text =p._Missile.ToString();
			
			_danqi.text = p._Nitrogen.ToString();
			onefenqian.transform.localPosition = new Vector3(0,2000,0);
		}

	}
	public void OnClose()
	{
		onefenqian.transform.localPosition = new Vector3(0,2000,0);
	}
}
