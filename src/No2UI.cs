/*
 * Counts nitrogen uses for the race HUD. Start seeds the count from Player._Nitrogen. StartNo2
 * spends one use, firing the car's No2, bumping the race counter and Player's stock. When the
 * count is empty, it opens the buy panel and pauses time.
 */
using UnityEngine;

public class No2UI : MonoBehaviour {

	/// 氮气控制助手
	public UILabel _num;
	public UIPanel _buyPanel;
	public UISprite _title;
	public UISprite _buyMissle;
	public UISprite _buyNo2;
	
	private int _count;
	
	void Start()
	{
		_count = 0;
		RefreshNo2();
	}
	
	public void StartNo2()
	{
		if (_count > 0)
		{
			TrackManager.GetInstance()._PlayerCar.GetComponent<No2>().StartJet();
			TrackManager.GetInstance().GetComponent<RaceCount>().UseNo2Count++;
			_count--;
			Player.GetInstance().UseNitrogenNum();
			Show();
		}
		else
		{
			// In scene "1000", an empty count does nothing instead of opening the buy panel.
			if (Application.loadedLevelName == "1000")
			{
				return;
			}
			_title.spriteName = "tishi_danqi";
			_buyPanel.transform.localPosition = new Vector3(0f,0f,0f);
			_buyNo2.transform.localScale = new Vector3(1f,1f,1f);
			_buyMissle.transform.localScale = new Vector3(0f,0f,0f);
			Time.timeScale = 0;
		}
	}
	
	private void Show()
	{
		_num.text = _count.ToString();
	}
	
	//氮气控制助手
	public void AddNo2(int num_ = 1)
	{
		_count += num_;
		Show();
	}
	
	public void RefreshNo2()
	{
		AddNo2(Player.GetInstance()._Nitrogen);
	}
	

}
