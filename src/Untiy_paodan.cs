/*
 * On a "true" result, adds one type-1 item, refreshes its label and hides the item panel. Outside
 * the Garage scene it also raises the SocketUI count and resets the time scale.
 */
using UnityEngine;

public class Untiy_paodan : MonoBehaviour {

	public UILabel _daodan;
	public UIPanel pItemPanel;

	private void BuyDaoDan(string str)
	{
		if (str != "true") {
				return;
			}
		print ("购买导弹回调  成功！");
		Player p = Player.GetInstance ();
		p.SetItemNum (1, 1);

		_daodan.text = p._Missile.ToString ();
		

		pItemPanel.transform.localPosition = new Vector3 (0, -2000f, 0);

		// Mirrors Untiy_danqi, but updates the SocketUI counter instead of No2UI.
		if (Application.loadedLevelName != "Garage") {
			FindObjectOfType<SocketUI> ().AddSocket (1);
			Time.timeScale = 1.0f;
		}

	}
}
