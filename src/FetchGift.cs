/*
 * Buys the full pack. With IsCharge set, it sends an order code to the Android activity; otherwise
 * it adds 10 each of items 1 and 2 and calls SetCarBool for cars 1002 to 1005.
 */
using UnityEngine;

public class FetchGift : MonoBehaviour 
{

	public void OnBuyLiBao()
	{
		Player p = Player.GetInstance();
		if(p.IsCharge)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order","5136150","急速大礼包");
				}
			}
		}
		else
		{
			p.SetItemNum(1,10);
			p.SetItemNum(2,10);
			
			//加4台车
			p.SetCarBool(1002);
			p.SetCarBool(1003);
			p.SetCarBool(1004);
			p.SetCarBool(1005);
		}

	}

}
