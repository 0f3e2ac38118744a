using UnityEngine;

public class BuyNo2UI : MonoBehaviour 
{
	public void BuyNo2()
	{
		// Item 1 is given 2 units when this button is pressed.
		Player.GetInstance().SetItemNum(1,2);
	}



}
