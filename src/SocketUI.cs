/*
 * Counts missile uses for the race HUD. Start seeds the count from Player._Missile. LaunchSocket
 * spends one use, firing the car's LaunchSocket, bumping the race counter and Player's stock. When
 * the count is empty, it opens the buy panel on its missile page and pauses time.
 */
using UnityEngine;

public class SocketUI : MonoBehaviour {

	// 导弹控制助手
	public UILabel _num;
	public UIPanel _buyPanel;
	public UISprite _title;
	public UISprite _buyMissle;
	public UISprite _buyNo2;
	
	private int _count;
	
	void Start()
	{
		_count = 0;
		RefreshSocket();
	}
	
	public void LaunchSocket()
	{
		if (_count > 0)
		{
			TrackManager.GetInstance()._PlayerCar.GetComponent<LaunchSocket>().Launch();
			TrackManager.GetInstance().GetComponent<RaceCount>().UseMissileCount++;
			_count--;
			Player.GetInstance().UseMissileNum();
			
			Show();
		}
		else
		{
			// In scene "1000", an empty count does nothing instead of opening the buy panel.
			if (Application.loadedLevelName == "1000")
			{
				return;
			}
			_title.spriteName = "tishi_daodan";
			_buyPanel.transform.localPosition = new Vector3(0f,0f,0f);
			_buyMissle.transform.localScale = new Vector3(1f,1f,1f);
			_buyNo2.transform.localScale = new Vector3(0f,0f,0f);
			Time.timeScale = 0;
		}
	}
	
	private void Show()
	{
		_num.text = _count.ToString();
	}
	
	// 增加一个导弹
	public void AddSocket(int num_ = 1)
	{
		_count += num_;
		Show();
	}
	
	public void RefreshSocket()
	{
		AddSocket(Player.GetInstance()._Missile);
	}
	
}
