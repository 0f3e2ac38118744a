/*
 * Unlocks the selected car. With IsCharge set, the purchase goes to the Android activity's order
 * method with a code picked by the player's Id; otherwise SetCarBool runs for that Id at once and
 * the garage widgets are updated.
 */
using UnityEngine;

public class BuyCar : MonoBehaviour {

	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _goumaiCar;

	public UIPanel _OneCar;

	/// <summary>
	/// With IsCharge set, an Id outside 1002 to 1005 matches no branch, so nothing happens.
	/// </summary>
	public void OnBuyOneCar()
	{
		print("解锁单个车辆！");
		Player p = Player.GetInstance();
		if(p.IsCharge)
		{
			if(p.Id == 1002)
			{

				using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","5136151","保时捷911");
					}
				}
			}
			else if(p.Id == 1003)
			{
				using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","5136152","悍马H2");
					}
				}
			}
			else if(p.Id == 1004)
			{
				using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
				{
					using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
					{
						jo.Call("order","5136153","奥迪R8");
					}
				}
			}
			else if(p.Id == 1005)
			{
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order","5136154","兰博基尼");
				}
			}
			}
		}
		else
		{
			// Scaling to zero and moving the panel to y 10000 hides these widgets off screen
			// without deactivating them.
			p.SetCarBool(p.Id);
			_suo.transform.localScale = new Vector3(0f,0f,0f);
			_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
			_goumaiCar.transform.localScale = new Vector3(0f,0f,0f);
			_OneCar.transform.localPosition = new Vector3(0f, 10000f, 0f);
		}

	}
}
