/*
 * Four string callbacks each unlock one car when the incoming string is exactly "true". Each one
 * hides the lock and buy sprites, shows the map-select sprite, calls SetCarBool with that car's
 * Id, and moves the single-car panel to y = 10000, the same position OnCloseOneCar uses.
 */
using UnityEngine;

public class Untiy_Car : MonoBehaviour {


	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _goumaiCar;
	public UIPanel _OneCar;

	public void OnBuyBSJ(string str)
	{
		// Any string other than "true", including null, returns early and changes nothing.
		if (str != "true") {
				return;
			}
		print ("解锁单个车辆！");
		_suo.transform.localScale = new Vector3(0,0,0);
		
		Player p = Player.GetInstance ();
		// Ids 1002 to 1005 are the same ones OnBuyOneCars uses to pick the prompt sprite for each
		// car.
		p.SetCarBool (1002);
		
		_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		_goumaiCar.transform.localScale =  new Vector3(0,0,0);
		
		_OneCar.transform.localPosition = new Vector3(0,10000,0);

	}
	public void OnBuyHM(string str)
	{
		if (str != "true") {
			return;
		}
		print ("解锁单个车辆！");

		_suo.transform.localScale = new Vector3(0,0,0);

		Player p = Player.GetInstance ();
		// Identical to OnBuyBSJ apart from the car Id passed to SetCarBool.
		p.SetCarBool (1003);

		_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

		_goumaiCar.transform.localScale =  new Vector3(0,0,0);

		_OneCar.transform.localPosition = new Vector3(0,10000,0);

	}
	public void OnBuyR8(string str)
	{
		if (str != "true") {
			return;
		}
		print ("解锁单个车辆！");

		_suo.transform.localScale = new Vector3(0,0,0);

		Player p = Player.GetInstance ();
		p.SetCarBool (1004);

		_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

		_goumaiCar.transform.localScale =  new Vector3(0,0,0);

		_OneCar.transform.localPosition = new Vector3(0,10000,0);


	}
	public void OnBuyLBJN(string str)
	{
		if (str != "true") {
			return;
		}
		print ("解锁单个车辆！");

		_suo.transform.localScale = new Vector3(0,0,0);

		Player p = Player.GetInstance ();
		p.SetCarBool (1005);

		_xuanzeditu.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

		_goumaiCar.transform.localScale =  new Vector3(0,0,0);

		_OneCar.transform.localPosition = new Vector3(0,10000,0);

	}
}
