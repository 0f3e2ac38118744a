/*
 * Grants two of each item, updates the labels and plays the panel's position tween in reverse to
 * close it.
 */
using UnityEngine;

public class OneFenQian : MonoBehaviour {

	public TweenPosition _Action;



	public UILabel _danqi;
	public UILabel _daodan;
	public void OnCloseAction()
	{
		_Action.PlayReverse();

	}
	public void OnBuyLibao()
	{
		print("购买一分钱礼包回调！");
		Player p = Player.GetInstance();

		// Each label is set from the count read before SetItemNum, plus two; for example, a count
		// of 3 shows 5.
		int danshu = p._Missile+2;
		
		p.SetItemNum(1,2);

		_daodan.text = danshu.ToString ();

		int huojian = p._Nitrogen+2;

		p.SetItemNum (2, 2);
		_danqi.text = huojian.ToString ();
		_Action.PlayReverse();
	}
}
