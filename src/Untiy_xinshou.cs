/*
 * On a "true" result, grants two of each item, unlocks car 1002, records the pack through
 * SetNumber and Set_NovicePackage, and rearranges the pack UI. Both pack panels move off screen,
 * and the starter pack's button is hidden while the other pack's button stays shown.
 */
using UnityEngine;

public class Untiy_xinshou : MonoBehaviour {


	public UIPanel _XinShouLiBao;
	public UIPanel _JiShuLiBao;


	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;

	public UISprite _Xinshoulibao;
	public UISprite _JiShuLibao;
	public UILabel _danqi;
	public UILabel _daodan;



	public void OnBuyXinshou(string str)
	{
		if (str != "true") {
				return;
			}
		print ("购买新手大礼包回调");

		Player p = Player.GetInstance ();

		p.SetItemNum(1,2);
		
		p.SetItemNum(2,2);

		_daodan.text =p._Missile.ToString();
		
		_danqi.text = p._Nitrogen.ToString();

		p.SetCarBool (1002);

		// The lock sprite is hidden only when the currently chosen car is 1002, the one just
		// unlocked.
		if (p.Id == 1002) {
				_suo.transform.localScale = new Vector3 (0, 0, 0);
			}
			
		// Same _Newbie_buy rule as OnBuyJiShu: 3 after the small pack was bought, 1 otherwise.
		if (p._Newbie_buy) {
				p.SetNumber (3);
			} else {
				p.SetNumber (1);
			}
		
		_XinShouLiBao.transform.localPosition = new Vector3 (0, 6000f, 0);
		_JiShuLiBao.transform.localPosition = new Vector3 (0, 8000f, 0);
		
		_Xinshoulibao.transform.localScale = new Vector3 (0, 0, 0);
		
		// Unlike OnBuyJiShu, which hides both pack buttons, this leaves the other pack's button
		// visible.
		_JiShuLibao.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		
		_xuanzeditu.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		
		_lijigoumai.transform.localScale = new Vector3 (0, 0, 0);
		p.Set_NovicePackage();

	}
}
