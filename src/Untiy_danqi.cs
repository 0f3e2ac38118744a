/*
 * On a "true" result, adds one type-2 item, refreshes its label and hides the item panel at y =
 * -2000.
 */
using UnityEngine;

public class Untiy_danqi : MonoBehaviour {

	public UILabel _danqi;
	public UIPanel pItemPanel;
	public void BuyDanQi(string str)
	{
		if (str != "true") {
			return;
		}
		print ("购买氮气回调   成功！");
		Player p = Player.GetInstance ();
		p.SetItemNum (2, 1);

		_danqi.text = p._Nitrogen.ToString ();

		pItemPanel.transform.localPosition = new Vector3 (0, -2000f, 0);
		
		// Only outside the Garage scene are the in-game No2UI count raised and the time scale
		// reset to 1.
		if (Application.loadedLevelName != "Garage") {
			FindObjectOfType<No2UI> ().AddNo2 (1);
			Time.timeScale = 1.0f;
		}
		
	}
}
