/*
 * Opens the single-car prompt and picks its sprite from the player's current car Id; OnCloseOneCar
 * moves the panel away to y = 10000.
 */
using UnityEngine;

public class OnBuyOneCars : MonoBehaviour {
	public UIPanel pOneCar;
	public UISprite pSprite;
	public void OnBuyOneCar()
	{
		pOneCar.transform.localPosition = new Vector3(0,0,0);
		Player p = Player.GetInstance();
		
		
		// Ids 1002 to 1005 each map to a sprite; any other Id leaves the previous sprite in place.
		if (p.Id == 1002) {
			pSprite.spriteName = "tishi_911";
		} else if (p.Id == 1003) {
			pSprite.spriteName = "tishi_H5";
		} else if (p.Id == 1004) {
			pSprite.spriteName = "tishi_R8";
		} else if (p.Id == 1005){
			pSprite.spriteName = "tishi_lanbo";
		}
		
	}
	public void OnCloseOneCar()
	{
		pOneCar.transform.localPosition = new Vector3(0,10000,0);
	}
}
