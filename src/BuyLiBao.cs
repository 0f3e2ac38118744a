/*
 * Handles the gift-pack button. With IsCharge set, it sends the Android activity one of two order
 * codes, chosen by _NovicePackage. Otherwise it grants the pack here: item counts, a SetNumber
 * record and SetCarBool calls. It then swaps which pack sprite shows and moves both pack panels
 * off screen.
 */
using UnityEngine;

public class BuyLiBao : MonoBehaviour {

	public UIPanel _XinShouLiBao;
	public UIPanel _JiShuLiBao;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;
	public UILabel _danqi;
	public UILabel _daodan;

	public void OnBuyDaLiBao()
	{
		Player p = Player.GetInstance();
		if(p.IsCharge)
		{
			print("购买急速大礼包回调");
			if(p._NovicePackage)
			{
				//购买急速大礼包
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
				print("购买新手大礼包回调");
				//购买新手大礼包
				using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","5136149","新手礼包");
					}
				}
			}
		}
		else
		{
		// With _NovicePackage set, items 1 and 2 get 10 each, otherwise 2. The label refresh and
		// the SetNumber record (3 with _Newbie_buy, else 1) are the same in both branches.
		if (p._NovicePackage)
		{
			p.SetItemNum(1, 10);
			p.SetItemNum(2, 10);
			
			//导弹
			_daodan.text = p._Missile.ToString();
			//氮气
			_danqi.text = p._Nitrogen.ToString();
			
			//记录
			if (p._Newbie_buy)
			{
				p.SetNumber(3);
			}
			else
			{
				p.SetNumber(1);
			}
			
		}
		else
		{
			print("购买新手大礼包回调");
			p.SetItemNum(1, 2);
			p.SetItemNum(2, 2);
			
			//导弹
			_daodan.text = p._Missile.ToString();
			//氮气
			_danqi.text = p._Nitrogen.ToString();
			
			//记录
			if (p._Newbie_buy)
			{
				p.SetNumber(3);
			}
			else
			{
				p.SetNumber(1);
			}
		}
		
		//购买车
		if (!p._NovicePackage)
		{
			// Without _NovicePackage only car 1002 is set, and the lock hides only if that car is
			// selected. With it, all four cars are set and the lock always hides.
			p.SetCarBool(1002);
			if (p.Id == 1002)
			{
				_suo.transform.localScale = new Vector3(0f,0f,0f);
			}
		}
		else
		{
			//加4台车
			p.SetCarBool(1002);
			p.SetCarBool(1003);
			p.SetCarBool(1004);
			p.SetCarBool(1005);
			
			_suo.transform.localScale = new Vector3(0f,0f,0f);
		}
		
		_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
		_lijigoumai.transform.localScale = new Vector3(0f,0f,0f);
		// This call comes after every read of _NovicePackage in this method, so those reads see
		// the value from before it.
		p.Set_NovicePackage();
		_Xinshoulibao.transform.localScale = new Vector3(0f,0f,0f);
		_JiShuLibao.transform.localScale = new Vector3(1f,1f,1f);
		_XinShouLiBao.transform.localPosition = new Vector3(0f, 6000f, 0f);
		_JiShuLiBao.transform.localPosition = new Vector3(0f, 8000f, 0f);
		}

		
		}
		
	
	
}
