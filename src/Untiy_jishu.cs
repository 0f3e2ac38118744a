/*
 * On a "true" result, grants ten of each item, unlocks all four cars from 1002 to 1005 and records
 * the pack. Then, only in the Garage scene, it refreshes the item labels, moves both pack panels
 * off screen, hides both pack buttons, the lock and the buy sprite, and shows the map-select
 * sprite.
 */
using UnityEngine;

public class Untiy_jishu : MonoBehaviour {


	public UIPanel _XinShouLiBao;
	public UIPanel _JiShuLiBao;

	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;

	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;

	public UILabel _danqi;
	public UILabel _daodan;



	public void OnBuyJiShu(string str)
	{
		if (str != "true") {
				return;
	
		}
		print ("购买急速大礼包回调");

		Player p = Player.GetInstance ();
		
		p.SetItemNum(1,10);
		
		p.SetItemNum(2,10);
		
		
		
		p.SetJishu();
		// SetNumber gets 3 when the small pack was bought earlier (_Newbie_buy) and 1 otherwise.
		if (p._Newbie_buy) {
			p.SetNumber(3);
		}else{
			p.SetNumber(1);
		}
		p.SetCarBool(1002);
		p.SetCarBool(1003);
		p.SetCarBool(1004);
		p.SetCarBool(1005);
		// Outside the Garage scene the method stops here, after the player data has already been
		// changed.
		if (Application.loadedLevelName != "Garage")
			return;
		
		_daodan.text =p._Missile.ToString();
		
		_danqi.text = p._Nitrogen.ToString();


		_suo.transform.localScale = new Vector3(0,0,0);
		
		// These offsets match the hidden positions used by OnCloseXinShouLibao and
		// OnCloseJiShuLibao.
		_XinShouLiBao.transform.localPosition = new Vector3(0,6000f,0);
		_JiShuLiBao.transform.localPosition = new Vector3(0,8000f,0);
		
		_Xinshoulibao.transform.localScale = new Vector3(0,0,0);
		
		_JiShuLibao.transform.localScale = new Vector3(0,0,0);
		
		
		_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		_lijigoumai.transform.localScale =  new Vector3(0,0,0);

	}
}
