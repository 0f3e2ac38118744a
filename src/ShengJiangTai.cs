/*
 * Drives a car selection screen with five car models, star sprites and four stat bars, where
 * buttons step through car ids from 1001 up to the saved CarMax. Start shows the saved car.
 * OnDeleteButton steps back and OnRightButton steps forward, each wrapping at the ends, writing
 * the new id to the saved data and Player, and scheduling ResetPosition, OnSetlock and OnCallback
 * at 1, 1.75 and 2.1 seconds. The saved Limit_button flag makes presses do nothing from a press
 * until OnCallback sets it again. _BianHuanId carries the target id from the press to
 * ResetPosition, and Player._NowData holds the stats the bars currently show.
 */
using UnityEngine;

public class ShengJiangTai : MonoBehaviour 
{
	/// <summary>
	/// The five car models. The selected one is placed at a visible height and the others are moved
	/// to y = -1000.
	/// </summary>
	public GameObject Car_1;
	public GameObject Car_2;
	public GameObject Car_3;
	public GameObject Car_4;
	public GameObject Car_5;

	/// <summary>
	/// Star sprites, shown with scale 1 and hidden with scale 0; a car whose _xingji is n shows the
	/// first n of them.
	/// </summary>
	public UISprite _xingxing1;
	public UISprite _xingxing2;
	public UISprite _xingxing3;
	public UISprite _xingxing4;
	public UISprite _xingxing5;
	
	/// <summary>
	/// Stat bars whose x scale is set directly to a CarData stat, so a value of 0.3 draws a bar at
	/// three tenths of its full width.
	/// </summary>
	public UISprite _tiao1;
	public UISprite _tiao2;
	public UISprite _tiao3;
	public UISprite _tiao4;

	public UISprite _biaoti;

	/// <summary>
	/// Both are played forward at the start of each car swap, before the delayed steps run.
	/// </summary>
	public TweenPosition UpAnimation;
	public TweenRotation RotateAnimation;
	
	public TweenScale _xing1Scale;
	public TweenScale _xing2Scale;
	public TweenScale _xing3Scale;
	public TweenScale _xing4Scale;
	public TweenScale _xing5Scale;
	
	/// <summary>
	/// Tweens on the four stat bars. ResetPosition animates them from the old stat to the new one
	/// over one second, and OnCallback replays them in reverse with a near-zero duration.
	/// </summary>
	public TweenScale _tiao1Scale;
	public TweenScale _tiao2Scale;
	public TweenScale _tiao3Scale;
	public TweenScale _tiao4Scale;

	/// <summary>
	/// _Carsuo is hidden at each press and set again by OnSetlock. For ids 1001 to 1005,
	/// _Xuanzeditu and _GoumaiCar are toggled so that exactly one of the two has scale 1.
	/// </summary>
	public UISprite _Carsuo;
	public UISprite _Xuanzeditu;
	public UISprite _GoumaiCar;

	/// <summary>
	/// Id the screen is switching to. A button press sets it, ResetPosition reads it one second
	/// later, and OnCallback and Start reset it to 0.
	/// </summary>
	private int _BianHuanId;

	void Start()
	{
		_BianHuanId = 0;
		// OnCallback rewinds the bar tweens from whatever _NowData held before and saves
		// Limit_button as true. It also loads the game data, so the _id tested below comes from
		// that load.
		OnCallback ();
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		
		// Only ids 1001 to 1005 are handled here. Any other saved id leaves _NowData, stars, bars
		// and cars as they were before Start.
		if(gdm.gameData._id == 1001)
		{
			Player player = Player.GetInstance();
			// _NowData is replaced with a new CarData for the saved id, so the bars below and the
			// next swap start from this car's stats.
			player._NowData = GetCarData(1001);

			// The star counts set here come from separate literals and not from _xingji, so each
			// must match the car's _xingji in GetCarData, which ResetPosition uses.
			_xingxing1.transform.localScale = new Vector3(1,1,1);
			_xingxing2.transform.localScale = new Vector3(0,0,0);
			_xingxing3.transform.localScale = new Vector3(0,0,0);
			_xingxing4.transform.localScale = new Vector3(0,0,0);
			_xingxing5.transform.localScale = new Vector3(0,0,0);

			float jiasu = player._NowData._jiasu;
			float Maxjiasu = player._NowData._Maxjiasu;
			float caokong = player._NowData._caokong;
			float danqi = player._NowData._danqi;
			_tiao1.transform.localScale = new Vector3(jiasu,1,1);
			_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
			_tiao3.transform.localScale = new Vector3(caokong,1,1);
			_tiao4.transform.localScale = new Vector3(danqi,1,1);

			// Car 1001 shows _Xuanzeditu without checking any lock flag.
			_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
			_GoumaiCar.transform.localScale = new Vector3(0,0,0);

			//---赛车模型---
			_biaoti.spriteName = "jieda";
			// The selected car sits at y = -0.17 here, while ResetPosition places the shown car at
			// y = -3.72.
			Car_1.transform.position = new Vector3 (0, -0.17f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, -0.5f);
			Car_3.transform.position = new Vector3 (0.5f, -1000f, -0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, -0.5f);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
		}
		else if(gdm.gameData._id == 1002)
		{
			Player player = Player.GetInstance();
			player._NowData = GetCarData(1002);
			
			_xingxing1.transform.localScale = new Vector3(1,1,1);
			_xingxing2.transform.localScale = new Vector3(1,1,1);
			_xingxing3.transform.localScale = new Vector3(0,0,0);
			_xingxing4.transform.localScale = new Vector3(0,0,0);
			_xingxing5.transform.localScale = new Vector3(0,0,0);

			float jiasu = player._NowData._jiasu;
			float Maxjiasu = player._NowData._Maxjiasu;
			float caokong = player._NowData._caokong;
			float danqi = player._NowData._danqi;

			_tiao1.transform.localScale = new Vector3(jiasu,1,1);
			_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
			_tiao3.transform.localScale = new Vector3(caokong,1,1);
			_tiao4.transform.localScale = new Vector3(danqi,1,1);
			
			//---赛车模型---
			_biaoti.spriteName = "BSJ911";
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -0.17f, 0);
			Car_3.transform.position = new Vector3 (0.5f, -1000f, -0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, -0.5f);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);

			// Start reads the lock state from Player's pCarlock flags, while the button handlers
			// and OnSetlock read the Carlock flags from the saved game data.
			if(player.pCarlock_two == false)
			{
				_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				_GoumaiCar.transform.localScale = new Vector3(1,1,1);
			}
			else
			{
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
			}
		}
		else if(gdm.gameData._id == 1003)
		{
			Player player = Player.GetInstance();
			player._NowData = GetCarData(1003);
			
			_xingxing1.transform.localScale = new Vector3(1,1,1);
			_xingxing2.transform.localScale = new Vector3(1,1,1);
			_xingxing3.transform.localScale = new Vector3(1,1,1);
			_xingxing4.transform.localScale = new Vector3(0,0,0);
			_xingxing5.transform.localScale = new Vector3(0,0,0);
			
			float jiasu = player._NowData._jiasu;
			float Maxjiasu = player._NowData._Maxjiasu;
			float caokong = player._NowData._caokong;
			float danqi = player._NowData._danqi;
			_tiao1.transform.localScale = new Vector3(jiasu,1,1);
			_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
			_tiao3.transform.localScale = new Vector3(caokong,1,1);
			_tiao4.transform.localScale = new Vector3(danqi,1,1);
			
			//---赛车模型---
			_biaoti.spriteName = "hanmaH2";
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (0.5f, -0.17f, -0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, -0.5f);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
			
			if(player.pCarlock_three == false)
			{
				_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				_GoumaiCar.transform.localScale = new Vector3(1,1,1);
			}
			else
			{
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
			}
		}
		else if(gdm.gameData._id == 1004)
		{
			Player player = Player.GetInstance();
			player._NowData = GetCarData(1004);
			
			_xingxing1.transform.localScale = new Vector3(1,1,1);
			_xingxing2.transform.localScale = new Vector3(1,1,1);
			_xingxing3.transform.localScale = new Vector3(1,1,1);
			_xingxing4.transform.localScale = new Vector3(1,1,1);
			_xingxing5.transform.localScale = new Vector3(0,0,0);
			
			float jiasu = player._NowData._jiasu;
			float Maxjiasu = player._NowData._Maxjiasu;
			float caokong = player._NowData._caokong;
			float danqi = player._NowData._danqi;
			_tiao1.transform.localScale = new Vector3(jiasu,1,1);
			_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
			_tiao3.transform.localScale = new Vector3(caokong,1,1);
			_tiao4.transform.localScale = new Vector3(danqi,1,1);

			//---赛车模型---
			_biaoti.spriteName = "aodiR8";
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (0.5f, -1000f, -0.5f);
			Car_4.transform.position = new Vector3 (0, -0.17f, 0);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
			
			if(player.pCarlock_four == false)
			{
				_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				_GoumaiCar.transform.localScale = new Vector3(1,1,1);
			}
			else
			{
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
			}
		}
		else if(gdm.gameData._id == 1005)
		{
			Player player = Player.GetInstance();
			player._NowData = GetCarData(1005);
			
			_xingxing1.transform.localScale = new Vector3(1,1,1);
			_xingxing2.transform.localScale = new Vector3(1,1,1);
			_xingxing3.transform.localScale = new Vector3(1,1,1);
			_xingxing4.transform.localScale = new Vector3(1,1,1);
			_xingxing5.transform.localScale = new Vector3(1,1,1);
			
			float jiasu = player._NowData._jiasu;
			float Maxjiasu = player._NowData._Maxjiasu;
			float caokong = player._NowData._caokong;
			float danqi = player._NowData._danqi;
			_tiao1.transform.localScale = new Vector3(jiasu,1,1);
			_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
			_tiao3.transform.localScale = new Vector3(caokong,1,1);
			_tiao4.transform.localScale = new Vector3(danqi,1,1);

			//---赛车模型---
			_biaoti.spriteName = "lanbo";
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (0.5f, -1000f, -0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, 0);
			Car_5.transform.position = new Vector3 (0, -0.17f, 0);
			
			if(player.pCarlock_five == false)
			{
				_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				_GoumaiCar.transform.localScale = new Vector3(1,1,1);
			}
			else
			{
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
			}
		}
	}

	/// <summary>
	/// Steps the selection to the previous car. For example, _id 1003 becomes 1002, and _id 1001
	/// with CarMax 1005 wraps to 1005.
	/// </summary>
	public void OnDeleteButton()
	{
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		// Reloads so that Limit_button reflects the last save. A press made while the flag is
		// false does nothing, and the flag stays false from a press until OnCallback runs 2.1 s
		// later.
		gdm.Load();

		if(gdm.gameData.Limit_button == true)
		{
			// The lock sprite is hidden during the swap, and OnSetlock decides at 1.75 s whether
			// it comes back.
			_Carsuo.transform.localScale = new Vector3(0,0,0);

			int Id = gdm.gameData._id;
			int IdMax = gdm.gameData.CarMax;

			UpAnimation.PlayForward();
			RotateAnimation.PlayForward();

			// Invoke runs these only after this method returns, so they see the new _id and
			// _BianHuanId assigned below even though they are scheduled first. Bars, stars and
			// cars update at 1 s, the lock sprite at 1.75 s, and the tween reset and button
			// re-enable at 2.1 s.
			Invoke ("ResetPosition", 1);
			Invoke ("OnSetlock", 1.75f);
			Invoke ("OnCallback", 2.1f);
		

			// If the stored id is below 1001, none of these branches run. _BianHuanId then stays
			// 0, GetCarData(0) returns zero stats, and ResetPosition collapses the bars and clears
			// the stars.
			if(Id > 1001)
			{
				gdm.gameData._id = Id-1;
				_BianHuanId = Id-1;
				Player.GetInstance().SetPlayerCarId(Id-1);
			}
			else if(Id == 1001)
			{
				gdm.gameData._id = IdMax;
				Player.GetInstance().SetPlayerCarId(IdMax);
				_BianHuanId = IdMax;
			}

			// Prints the id from before the step.
			print("当前车辆ID =" + Id);
			// Cleared before the save below, so later presses are ignored until OnCallback saves
			// it as true.
			gdm.gameData.Limit_button = false;


			// Chooses between _GoumaiCar and _Xuanzeditu for the new id using the saved Carlock
			// flag. Id 1001 always gets _Xuanzeditu.
			if(gdm.gameData._id == 1001)
			{
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
			}
			else if(gdm.gameData._id == 1002)
			{
				if(gdm.gameData.Carlock_two == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1003)
			{
				if(gdm.gameData.Carlock_three == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1004)
			{
				if(gdm.gameData.Carlock_four == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1005)
			{
				if(gdm.gameData.Carlock_five == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}

			// Persists the new _id and the cleared Limit_button. OnSetlock and OnCallback each
			// reload the data before reading it.
			gdm.Save();
		}
	}

	/// <summary>
	/// Steps the selection to the next car, the same way OnDeleteButton steps back. For example,
	/// _id 1002 becomes 1003, and an _id equal to CarMax wraps to 1001.
	/// </summary>
	public void OnRightButton()
	{
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		gdm.Load();
		
		if(gdm.gameData.Limit_button == true)
		{
			_Carsuo.transform.localScale = new Vector3(0,0,0);
			
			int Id = gdm.gameData._id;
			int IdMax = gdm.gameData.CarMax;
			
			UpAnimation.PlayForward();
			RotateAnimation.PlayForward();
			
			Invoke ("ResetPosition", 1);
			Invoke ("OnSetlock", 1.75f);
			Invoke ("OnCallback", 2.1f);
			
			
			// An Id above CarMax matches neither branch. In that case _id is unchanged and
			// _BianHuanId keeps the 0 that OnCallback last set, so ResetPosition gets the stats
			// for id 0.
			if(Id < IdMax)
			{
				gdm.gameData._id = Id+1;
				_BianHuanId = Id+1;
				Player.GetInstance().SetPlayerCarId(Id+1);
			}
			else if(Id == IdMax)
			{
				gdm.gameData._id = 1001;
				Player.GetInstance().SetPlayerCarId(1001);
				_BianHuanId = 1001;
			}
			
			print("当前车辆ID =" + Id);
			gdm.gameData.Limit_button = false;
			
			
			if(gdm.gameData._id == 1001)
			{
				_GoumaiCar.transform.localScale = new Vector3(0,0,0);
				_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
			}
			else if(gdm.gameData._id == 1002)
			{
				if(gdm.gameData.Carlock_two == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1003)
			{
				if(gdm.gameData.Carlock_three == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1004)
			{
				if(gdm.gameData.Carlock_four == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			else if(gdm.gameData._id == 1005)
			{
				if(gdm.gameData.Carlock_five == true)
				{
					_GoumaiCar.transform.localScale = new Vector3(0,0,0);
					_Xuanzeditu.transform.localScale = new Vector3(1,1,1);
				}
				else
				{
					_GoumaiCar.transform.localScale = new Vector3(1,1,1);
					_Xuanzeditu.transform.localScale = new Vector3(0,0,0);
				}
			}
			
			gdm.Save();
		}
	}

	/// <summary>
	/// Builds the fixed stats for a car id. Fields are assigned only for ids 1001 to 1005, and any
	/// other id returns the new CarData with none of them set. _xingji equals the id minus 1000,
	/// and _jiasu rises with the id: 0.3, 0.5, 0.52, 0.7, 0.85.
	/// </summary>
	CarData GetCarData(int id)
	{
		CarData data = new CarData();
		if(id == 1001)
		{
			data._xingji = 1;
			data._jiasu = 0.3f;
			data._Maxjiasu = 0.35f;
			data._caokong = 0.2f;
			data._danqi = 0.4f;
		}
		else if(id == 1002)
		{
			data._xingji = 2;
			data._jiasu = 0.5f;
			data._Maxjiasu = 0.55f;
			data._caokong = 0.3f;
			data._danqi = 0.55f;
		}
		else if(id == 1003)
		{
			data._xingji = 3;
			data._jiasu = 0.52f;
			data._Maxjiasu = 0.6f;
			data._caokong = 0.4f;
			data._danqi = 0.58f;
		}
		else if(id == 1004)
		{
			data._xingji = 4;
			data._jiasu = 0.7f;
			data._Maxjiasu = 0.8f;
			data._caokong = 0.6f;
			data._danqi = 0.85f;
		}
		else if(id == 1005)
		{
			data._xingji = 5;
			data._jiasu = 0.85f;
			data._Maxjiasu = 0.9f;
			data._caokong = 0.7f;
			data._danqi = 0.95f;
		}
		return data;
	}

	/// <summary>
	/// Runs 1.75 s after a press and reloads the saved data. It shows _Carsuo at scale 1 when the
	/// current car's Carlock flag is false and hides it when the flag is true. For 1001 or any
	/// unlisted id, _Carsuo stays hidden as the press left it.
	/// </summary>
	void OnSetlock()
	{
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		gdm.Load();

		if(gdm.gameData._id == 1001)
		{
		}
		else if(gdm.gameData._id == 1002)
		{
			if(gdm.gameData.Carlock_two == true)
			{
				_Carsuo.transform.localScale = new Vector3(0,0,0);
			}
			else
			{
				_Carsuo.transform.localScale = new Vector3(1,1,1);
			}
		}
		else if(gdm.gameData._id == 1003)
		{
			if(gdm.gameData.Carlock_three == true)
			{
				_Carsuo.transform.localScale = new Vector3(0,0,0);
			}
			else
			{
				_Carsuo.transform.localScale = new Vector3(1,1,1);
			}
		}
		else if(gdm.gameData._id == 1004)
		{
			if(gdm.gameData.Carlock_four == true)
			{
				_Carsuo.transform.localScale = new Vector3(0,0,0);
			}
			else
			{
				_Carsuo.transform.localScale = new Vector3(1,1,1);
			}
		}
		else if(gdm.gameData._id == 1005)
		{
			if(gdm.gameData.Carlock_five == true)
			{
				_Carsuo.transform.localScale = new Vector3(0,0,0);
			}
			else
			{
				_Carsuo.transform.localScale = new Vector3(1,1,1);
			}
		}
	}

	/// <summary>
	/// Runs 2.1 s after a press and also once from Start; it ends a swap and lets the buttons act
	/// again.
	/// </summary>
	void OnCallback()
	{
		Player player = Player.GetInstance ();

		float jiasu = player._NowData._jiasu;
		float jiasu2 = player._NowData._jiasu;
		// From and to share the same x, the current stat, which ResetPosition has already copied
		// into _NowData. The near-instant reverse play therefore ends with the bar still at the
		// current car's width; only z differs between the two ends.
		_tiao1Scale.from = new Vector3 (jiasu, 1, 0);
		_tiao1Scale.to = new Vector3 (jiasu2, 1, 1);
		_tiao1Scale.duration = 0.01f;
		_tiao1Scale.PlayReverse ();

		float Maxjiasu = player._NowData._Maxjiasu;
		float Maxjiasu2 = player._NowData._Maxjiasu;
		_tiao2Scale.from = new Vector3 (Maxjiasu, 1, 0);
		_tiao2Scale.to = new Vector3 (Maxjiasu2, 1, 1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse ();

		float caokong = player._NowData._caokong;
		float caokong2 = player._NowData._caokong;
		_tiao3Scale.from = new Vector3 (caokong, 1, 0);
		_tiao3Scale.to = new Vector3 (caokong2, 1, 1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse ();

		float danqi = player._NowData._danqi;
		float danqi2 = player._NowData._danqi;
		_tiao4Scale.from = new Vector3 (danqi, 1, 0);
		_tiao4Scale.to = new Vector3 (danqi2, 1, 1);
		_tiao4Scale.duration = 0.01f;
		_tiao4Scale.PlayReverse ();

		// Clears the target id; the next press sets it again before its ResetPosition runs.
		_BianHuanId = 0;

		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		gdm.Load();
		// Saved as true, which is what allows the next OnDeleteButton or OnRightButton press to
		// act.
		gdm.gameData.Limit_button = true;
		gdm.Save();
	}

	/// <summary>
	/// Runs 1 s after a press. On entry, Player._NowData still holds the old car's stats, and the
	/// new car's stats come from _BianHuanId.
	/// </summary>
	void ResetPosition()
	{
		Player player = Player.GetInstance ();
		//---重置旧车属性条显示
		float jiasu = player._NowData._jiasu;
		float Maxjiasu = player._NowData._Maxjiasu;
		float caokong = player._NowData._caokong;
		float danqi = player._NowData._danqi;
		
		// The bars snap to the old car's widths first, so the tweens below start where the bars
		// already are.
		_tiao1.transform.localScale = new Vector3 (jiasu, 1, 1);
		_tiao2.transform.localScale = new Vector3 (Maxjiasu, 1, 1);
		_tiao3.transform.localScale = new Vector3 (caokong, 1, 1);
		_tiao4.transform.localScale = new Vector3 (danqi, 1, 1);

		//---计算新车属性条显示
		// This uses _BianHuanId and not the saved _id. If OnCallback from an earlier swap has
		// already reset the id to 0, this yields zero stats.
		CarData newData = GetCarData (_BianHuanId);

		//----根据车辆等级  刷新星星显示
		int Xingji = newData._xingji;
		
		// Star count follows _xingji. A value outside 1 to 5 matches no branch and leaves the
		// stars as they were.
		if (Xingji == 1) {
			_xingxing1.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing2.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing3.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing4.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing5.transform.localScale = new Vector3 (0, 0, 0);
		}
		if (Xingji == 2) {
			_xingxing1.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing2.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing3.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing4.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing5.transform.localScale = new Vector3 (0, 0, 0);
		}
		if (Xingji == 3) {
			_xingxing1.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing2.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing3.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing4.transform.localScale = new Vector3 (0, 0, 0);
			_xingxing5.transform.localScale = new Vector3 (0, 0, 0);
		}
		if (Xingji == 4) {
			_xingxing1.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing2.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing3.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing4.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing5.transform.localScale = new Vector3 (0, 0, 0);
		}
		if (Xingji == 5) {
			_xingxing1.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing2.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing3.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing4.transform.localScale = new Vector3 (1, 1, 1);
			_xingxing5.transform.localScale = new Vector3 (1, 1, 1);
		}

		//车辆属性条动画
		float jiasu1 = player._NowData._jiasu;
		// Each bar tweens over one second from the old stat to the new one. For example, going
		// from 1001 to 1002 moves the first bar from 0.3 to 0.5.
		float jiasu2 = newData._jiasu;
		_tiao1Scale.from = new Vector3 (jiasu1, 1, 0);
		_tiao1Scale.to = new Vector3 (jiasu2, 1, 1);
		_tiao1Scale.duration = 1;
		_tiao1Scale.PlayForward ();

		float Maxjiasu1 = player._NowData._Maxjiasu;
		float Maxjiasu2 = newData._Maxjiasu;
		_tiao2Scale.from = new Vector3 (Maxjiasu1, 1, 0);
		_tiao2Scale.to = new Vector3 (Maxjiasu2, 1, 1);
		_tiao2Scale.duration = 1;
		_tiao2Scale.PlayForward ();

		float caokong1 = player._NowData._caokong;
		float caokong2 = newData._caokong;
		_tiao3Scale.from = new Vector3 (caokong1, 1, 0);
		_tiao3Scale.to = new Vector3 (caokong2, 1, 1);
		_tiao3Scale.duration = 1;
		_tiao3Scale.PlayForward ();

		float danqi1 = player._NowData._danqi;
		float danqi2 = newData._danqi;
		_tiao4Scale.from = new Vector3 (danqi1, 1, 0);
		_tiao4Scale.to = new Vector3 (danqi2, 1, 1);
		_tiao4Scale.duration = 1;
		_tiao4Scale.PlayForward ();
		
		
		// The new stats are copied into the existing _NowData field by field, after the from
		// values above were read from it. Copying them earlier would make every tween start at the
		// new width.
		player._NowData._xingji = newData._xingji;
		player._NowData._jiasu = newData._jiasu;
		player._NowData._Maxjiasu = newData._Maxjiasu;
		player._NowData._caokong = newData._caokong;
		player._NowData._danqi = newData._danqi;
		// gdm is not reloaded here, so _id is the in-memory value the button handler set and
		// saved.
		GameDataManager gdm = this.gameObject.GetComponent<GameDataManager>();
		
		// Car_3 is placed with x and z mirrored compared with Start.
		if(gdm.gameData._id == 1001)
		{
			// The shown car goes to y = -3.72 and every other car to y = -1000. Ids outside 1001
			// to 1005 leave the title and the cars unchanged.
			_biaoti.spriteName = "jieda";

			Car_1.transform.position = new Vector3 (0, -3.72f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (-0.5f, -1000f, 0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, 0);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
		}
		else if(gdm.gameData._id == 1002)
		{
			_biaoti.spriteName = "BSJ911";
			
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -3.72f, 0);
			Car_3.transform.position = new Vector3 (-0.5f, -1000f, 0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, 0);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
		}
		else if(gdm.gameData._id == 1003)
		{
			_biaoti.spriteName = "hanmaH2";
			
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (-0.5f, -3.72f, 0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, 0);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
		}
		else if(gdm.gameData._id == 1004)
		{
			_biaoti.spriteName = "aodiR8";
			
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (-0.5f, -1000f, 0.5f);
			Car_4.transform.position = new Vector3 (0, -3.72f, 0);
			Car_5.transform.position = new Vector3 (0, -1000f, 0);
		}
		else if(gdm.gameData._id == 1005)
		{
			_biaoti.spriteName = "lanbo";
			
			Car_1.transform.position = new Vector3 (0, -1000f, 0);
			Car_2.transform.position = new Vector3 (0, -1000f, 0);
			Car_3.transform.position = new Vector3 (-0.5f, -1000f, 0.5f);
			Car_4.transform.position = new Vector3 (0, -1000f, 0);
			Car_5.transform.position = new Vector3 (0, -3.72f, 0);
		}
	}
}
