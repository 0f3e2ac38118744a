/*
 * On a "true" result, unlocks every level through Player.OnBuyAllGuanka, hides the buy sprite and
 * the seven lock objects by scaling them to zero, and reverses the panel tween to close it.
 */
using UnityEngine;

public class Untiy_ditu : MonoBehaviour {
	public TweenPosition OemAction;
	public GameObject guankasuo2;
	public GameObject guankasuo3;
	public GameObject guankasuo4;
	public GameObject guankasuo5;
	public GameObject guankasuo6;
	public GameObject guankasuo7;
	public GameObject guankasuo8;
	public UISprite   pSprite;

	public void BuyDiTu(string str)
	{
		if (str != "true") {
			return;
		}
		Player p = Player.GetInstance ();
		p.OnBuyAllGuanka ();
		pSprite.transform.localScale = new Vector3(0f,0f,0);
		
		// A zero scale hides each lock object without deactivating it.
		guankasuo2.transform.localScale = new Vector3(0,0,0);
		guankasuo3.transform.localScale = new Vector3(0,0,0);
		guankasuo4.transform.localScale = new Vector3(0,0,0);
		guankasuo5.transform.localScale = new Vector3(0,0,0);
		guankasuo6.transform.localScale = new Vector3(0,0,0);
		guankasuo7.transform.localScale = new Vector3(0,0,0);
		guankasuo8.transform.localScale = new Vector3(0,0,0);
		OemAction.PlayReverse();
		print ("购买解锁所有关卡礼包");
	}
}
