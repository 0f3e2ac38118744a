/*
 * Keeps a single player object alive across scenes that mirrors saved progress (unlocked levels,
 * cars, items and flags) in public fields. Awake registers the static instance, and Start fills
 * the fields from a GameDataManager on the same GameObject through LoadPlayer. Most setters that
 * persist reload the saved data, change the saved copy and usually the matching field, then save,
 * so the two change together. A repeating timer forces a garbage collection every ten seconds.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public AudioSource _Music;
	public AudioListener _Listener;
	public int Id;
	public bool _OnButton;
	public GameObject game;
	public bool initS = false;
	public bool _Newbie_buy;

	public Light _light;
	#region 计数
	public int _Number;
	public bool pCarlock_two;
	public bool pCarlock_three;
	public bool pCarlock_four;
	public bool pCarlock_five;
	
	public bool _found; // 判断新手教程完成没
	
	#endregion

	#region 判断是否开启关卡
	public bool _guanka1;
	public bool _guanka2;
	public bool _guanka3;
	public bool _guanka4;
	public bool _guanka5;
	public bool _guanka6;
	public bool _guanka7;
	public bool _guanka8;
	public bool _suo2;
	public bool _suo3;
	public bool _suo4;
	public bool _suo5;
	public bool _suo6;
	public bool _suo7;
	public bool _suo8;
	public bool jishu;
	#endregion
	public string SceneName;
	public bool _NovicePackage = false; 

	public int _XingJi;
	public float _jiasu;
	public float _Maxjiasu;
	public float _caokong;
	public float _danqi;

	public CarData  _NowData;
	#region 关卡ID
	public int _TongGuanID;
	#endregion
	public int _Nitrogen;
	public int _Missile;

	public string _GuankaID;

	public GameObject _OnObject;

	public float WindowSize;

	public bool StopMusic = true;

	/// <summary>
	/// Holds the most recent Player to run Awake; a second Player awaking later replaces this
	/// reference.
	/// </summary>
	private static Player instance = null;

	public bool IsCharge { get; private set;}

	/// <summary>
	/// Returns null and logs an error when no Player has run Awake yet, so callers must handle
	/// null.
	/// </summary>
	public static Player GetInstance()
	{
		if(instance == null)
		{
			Debug.LogError("can not get the player instance!");
			return null;
		}
		return instance;
	}
	//最先更新的函数
	//例如类的基本的初始化
	void Awake () {
		// Assigning in Awake, before any Start runs, lets other components' Start methods already
		// reach the instance; DontDestroyOnLoad keeps it through scene changes.
		instance = this;
		DontDestroyOnLoad(instance);
		 
	}
	//调用函数之前就调用这个函数
	// Use this for initialization
	void Start () {
		_light.transform.localPosition = new Vector3(10000, 10000, 10000);
		LoadPlayer();
		// The method is looked up by its name string, so renaming GCCollection breaks this call;
		// the first run is 10 seconds after Start, then every 10 seconds.
		InvokeRepeating("GCCollection", 10, 10);
	}
	
	void GCCollection()
	{
		System.GC.Collect ();
		Debug.Log ("GCCollection...");
	}
	
	/// <summary>
	/// Saves without loading first, so only _id is refreshed and the rest of gameData is written as
	/// it currently stands in memory.
	/// </summary>
	void SavePlayerData()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.gameData._id = Id;
		_GDM.Save();
	}

	/// <summary>
	/// Restores most fields from saved data, but some are set here regardless of the save:
	/// _OnButton, IsCharge and initS become true, _GuankaID becomes "1002" and SceneName becomes
	/// "Garage".
	/// </summary>
	void LoadPlayer()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		Id = _GDM.gameData._id;
		_OnButton = true;

		_guanka1 = _GDM.gameData._guanka1;
		_guanka2 = _GDM.gameData._guanka2;
		_guanka3 = _GDM.gameData._guanka3;
		_guanka4 = _GDM.gameData._guanka4;
		_guanka5 = _GDM.gameData._guanka5;
		_guanka6 = _GDM.gameData._guanka6;
		_guanka7 = _GDM.gameData._guanka7;
		_guanka8 = _GDM.gameData._guanka8;

		_suo2 = _GDM.gameData._suo2;
		_suo3 = _GDM.gameData._suo3;
		_suo4 = _GDM.gameData._suo4;
		_suo5 = _GDM.gameData._suo5;
		_suo6 = _GDM.gameData._suo6;
		_suo7 = _GDM.gameData._suo7;
		_suo8 = _GDM.gameData._suo8;

		// Car stats are reset to zero on every load rather than read from saved data.
		_NowData = default(CarData);
		_NowData._xingji = 0;
		_NowData._jiasu = 0;
		_NowData._Maxjiasu = 0;
		_NowData._caokong = 0;
		_NowData._danqi = 0;

		IsCharge = true;
		initS=true;
		jishu = _GDM.gameData._Jishu;
		_Number = _GDM.gameData.Number;
		pCarlock_two = _GDM.gameData.Carlock_two; 
		pCarlock_three = _GDM.gameData.Carlock_three; 
		pCarlock_four = _GDM.gameData.Carlock_four; 
		pCarlock_five = _GDM.gameData.Carlock_five; 
		_NovicePackage = _GDM.gameData.NovicePackage;
		
		_Missile = _GDM.gameData.Missile;
		_Nitrogen = _GDM.gameData.Nitrogen;
		_Newbie_buy = _GDM.gameData.Newbie_buy;

		_GuankaID = "1002";
		_found = _GDM.gameData.found; // 新手教程判断是否第一次进入游戏
		SceneName = "Garage";
		// _TongGuanID is an int restored from the saved _GuankaID; it is separate from the string
		// field _GuankaID.
		_TongGuanID = _GDM.gameData._GuankaID; // 通关ID用于判断开启哪个ID;
	}

	/// <summary>
	/// Changes only the in-memory id; only SavePlayerData writes it to storage.
	/// </summary>
	public void SetPlayerCarId(int _num)
	{
		Id=_num;
	}

	public int GetPlayerCarId()
	{
		return Id;
	}

	#region 礼包
	public void Set_NovicePackage()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		_NovicePackage=true;
		_GDM.gameData.NovicePackage = true;
		_GDM.Save();
	}
	#endregion

	#region 购买相应的飞车
	/// <summary>
	/// Only ids 1002 to 1005 unlock a car; any other id still loads and saves, leaving the data
	/// unchanged.
	/// </summary>
	public void SetCarBool(int _id)
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		if(_id==1002)
		{
			pCarlock_two = true;
			_GDM.gameData.Carlock_two=true;
		}
		else if(_id==1003)
		{
			pCarlock_three = true;
			_GDM.gameData.Carlock_three=true;
		}
		else if(_id==1004)
		{
			pCarlock_four = true;
			_GDM.gameData.Carlock_four=true;
		}
		else if(_id==1005)
		{
			pCarlock_five = true;
			_GDM.gameData.Carlock_five=true;
		}
		_GDM.Save();
	}
	#endregion

	#region 购买技术
	public void SetJishu()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		jishu = true;
		_GDM.gameData._Jishu=true;
		_GDM.Save();
	}
	#endregion

	#region 购买道具
	/// <summary>
	/// DBpos 1 selects missiles and 2 selects nitrogen; other values only save. The amount is added
	/// to the in-memory count, not to the loaded one, with no bounds. For example, with _Missile at
	/// 3, SetItemNum(1, 5) stores 8 in both the field and the save.
	/// </summary>
	public void SetItemNum(int DBpos,int _num)
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();

		if(DBpos==1){
			_Missile  = _Missile + _num;
			_GDM.gameData.Missile=_Missile;
		}
		else if(DBpos==2){
			_Nitrogen = _Nitrogen + _num;
			_GDM.gameData.Nitrogen=_Nitrogen;
		}

		_GDM.Save();
	}
	
	public void UseMissileNum()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		// At zero it returns before saving, so this method never takes the count below zero.
		if(_Missile==0)
			return;
		_Missile = _Missile-1;
		_GDM.gameData.Missile=_Missile;
	
		_GDM.Save();
	}
	
	public void UseNitrogenNum()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		if(_Nitrogen==0)
			return;
		_Nitrogen = _Nitrogen-1;
		_GDM.gameData.Nitrogen=_Nitrogen;
		
		_GDM.Save();
	}
	#endregion

	#region 关于难度按钮
	/// <summary>
	/// In memory only; LoadPlayer sets it back to true.
	/// </summary>
	public void SetOnBoolButton(bool _bool)
	{
		_OnButton = _bool;
	}
	#endregion

	#region 开启关卡
	/// <summary>
	/// When _result is true, marks level _GuankaID as cleared, unlocks the next level and advances
	/// _TongGuanID. For example, "1003" sets _guanka3 and _suo4 and stores 1004. "1008" has no next
	/// level, so 1008 stays. _GuankaID itself is not advanced here, and an unmatched id saves
	/// unchanged data.
	/// </summary>
	public void SetUnlocklevels(bool _result)
	{
		if(_result)
		{
			print("string  ...."+_GuankaID);
			GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
			_GDM.Load();
			if(_GuankaID=="1001")
			{
				_GDM.gameData._guanka1=true;
				_GDM.gameData._suo2=true;
				_guanka1 = true;
				_suo2    = true;
				_TongGuanID=1002;
				_GDM.gameData._GuankaID = 1002;
			}
			else if(_GuankaID=="1002")
			{
				_GDM.gameData._guanka2=true;
				_GDM.gameData._suo3=true;
				_guanka2 = true;
				_suo3    = true;
				_TongGuanID=1003;
				_GDM.gameData._GuankaID = 1003;
			}
			else if(_GuankaID=="1003")
			{
				_GDM.gameData._guanka3=true;
				_GDM.gameData._suo4=true;
				_guanka3 = true;
				_suo4    = true;
				_TongGuanID=1004;
				_GDM.gameData._GuankaID = 1004;
			}
			else if(_GuankaID=="1004")
			{
				_GDM.gameData._guanka4=true;
				_GDM.gameData._suo5=true;
				_guanka4 = true;
				_suo5    = true;
				_TongGuanID=1005;
				_GDM.gameData._GuankaID = 1005;
			}
			else if(_GuankaID=="1005")
			{
				_GDM.gameData._guanka5=true;
				_GDM.gameData._suo6=true;
				_guanka5 = true;
				_suo6    = true;
				_TongGuanID=1006;
				_GDM.gameData._GuankaID = 1006;
			}
			else if(_GuankaID=="1006")
			{
				_GDM.gameData._guanka6=true;
				_GDM.gameData._suo7=true;
				_guanka6 = true;
				_suo7    = true;
				_TongGuanID=1007;
				_GDM.gameData._GuankaID = 1007;
			}
			else if(_GuankaID=="1007")
			{
				_GDM.gameData._guanka7=true;
				_GDM.gameData._suo8=true;
				_guanka7 = true;
				_suo8    = true;
				_TongGuanID=1008;
				_GDM.gameData._GuankaID = 1008;
			}
			else if(_GuankaID=="1008")
			{
				_GDM.gameData._guanka8=true;
				_guanka8 = true;
				_TongGuanID=1008;
				_GDM.gameData._GuankaID = 1008;
			}
			_GDM.Save();
		}
	}
	#endregion

	#region 关卡
	/// <summary>
	/// Opens locks 2 to 8 only; the cleared flags and _TongGuanID are left as they are.
	/// </summary>
	public void OnBuyAllGuanka()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		_suo2    = true;
		_suo3    = true;
		_suo4    = true;
		_suo5    = true;
		_suo6    = true;
		_suo7    = true;
		_suo8    = true;

		_GDM.gameData._suo2=true;
		_GDM.gameData._suo3=true;
		_GDM.gameData._suo4=true;
		_GDM.gameData._suo5=true;
		_GDM.gameData._suo6=true;
		_GDM.gameData._suo7=true;
		_GDM.gameData._suo8=true;
		_GDM.Save();
	}
	#endregion
	#region 设置新手礼包
	/// <summary>
	/// Sets only the saved Newbie_buy; the _Newbie_buy field keeps its old value until the next
	/// LoadPlayer.
	/// </summary>
	public void SetOneLiBao()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		_GDM.gameData.Newbie_buy=true;
		_GDM.Save();
	}


	public void SetXinShouJiaoCheng()
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		_found=true;
		_GDM.gameData.found=true;
		_GDM.Save();
	}
	#endregion

	#region 关于识别国家哪里都能领
	/// <summary>
	/// Overwrites the stored count rather than adding to it.
	/// </summary>
	public void SetNumber(int num)
	{
		GameDataManager _GDM = gameObject.GetComponent<GameDataManager>();
		_GDM.Load();
		_GDM.gameData.Number=num;
		_Number = num;
		_GDM.Save();
	}
	#endregion
}
