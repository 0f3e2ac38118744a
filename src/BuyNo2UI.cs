using UnityEngine;

public class BuyNo2UI : MonoBehaviour 
{
	public void BuyNo2()
	{
		// Item 2 (nitro) is given 2 units when this button is pressed.
		Player.GetInstance().SetItemNum(2,2);
	}



}
