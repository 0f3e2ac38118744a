/*
 * Button handler that adds one unit of item 1 to the shared Player.
 */
using UnityEngine;

public class BuySocketUI : MonoBehaviour {

	
	public void BuySocket()
	{
		Player.GetInstance().SetItemNum(1, 1);
	}
}
