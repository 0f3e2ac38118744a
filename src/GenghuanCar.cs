/*
 * Runs a car-selection screen. It reads the saved car id from a GameDataManager on the same
 * GameObject, then shows the matching car model, title and grade sprites and four stat bars. It
 * also shows either a lock with a purchase panel or the level-select panel. Start builds this
 * screen directly from the saved id. The two arrow handlers step the id up or down with
 * wrap-around, store it in both the saved data and the Player singleton, animate the bars and the
 * grade marker through SetShuXing, and then Save. Player._NowData is shared state holding the
 * stats currently on screen, and GetCarData is the fixed stat table for ids 1001 to 1005.
 */
using UnityEngine;

public class GenghuanCar : MonoBehaviour
{
    //跑车场景
	public Transform Car_1;
    /// <summary>
    /// For ids 1001 to 1005, the matching one of Car_1 to Car_5 is placed near local y 0 and the
    /// other four are parked at local y 200. Each car has its own small y offset: 0.244, 0.32,
    /// 0.231, 0.26 and 0.221.
    /// </summary>
    public Transform Car_2;
    public Transform Car_3;
    public Transform Car_4;
    public Transform Car_5;

    //属性条
    public UISprite _tiao1;
    /// <summary>
    /// _tiao1 to _tiao4 are bars whose x scale is set straight from _jiasu, _Maxjiasu, _caokong and
    /// _danqi, in that order. A stat of 0.3 therefore gives a bar at 0.3 of its unscaled width.
    /// </summary>
    public UISprite _tiao2;
    public UISprite _tiao3;
    public UISprite _tiao4;

    //标题
    public UISprite _biaoti;

    //等级
    public UISprite _dengji;

    /// <summary>
    /// _suo and the two panels are shown by scaling to 1 and hidden by scaling to 0. _suo is
    /// visible only when the selected car's Carlock flag is false, and it is always hidden for
    /// 1001.
    /// </summary>
    public UISprite _suo;

    //属性动画条 
    public TweenScale _tiao1Scale;
    /// <summary>
    /// The four TweenScale components animate the matching bars. Their from, to and duration are
    /// rewritten on every press and every delayed OnInitAction, so values set in the editor only
    /// matter before the first press.
    /// </summary>
    public TweenScale _tiao2Scale;
    public TweenScale _tiao3Scale;
    public TweenScale _tiao4Scale;
    //等级动画
    public TweenPosition _biaozhiPos;

    //选择关卡面板
    public UISprite _XuanzeGuanka;
    //购买跑车面板
    public UISprite _GoumaiCar;

    //废板子1009
    public UISprite _jishu;



	// Use this for initialization
	void Start () 
    {
        // Start needs a GameDataManager on this same GameObject and calls Load before reading any
        // field. The arrow handlers fetch it and call Load again on each press rather than keeping
        // this reference.
        GameDataManager _GameDataManager = gameObject.GetComponent<GameDataManager>();

        _GameDataManager.Load();

        //废板子1009
        if (_GameDataManager.gameData._Jishu == true)
        {
            // _jishu is hidden whenever the saved _Jishu flag is true. When the flag is false, its
            // scale is left as set in the scene.
            _jishu.transform.localScale = new Vector3(0, 0, 0);
        }


        //1001
        if (_GameDataManager.gameData._id == 1001)
        {

            //属性条
            Player _PlayerTemp = Player.GetInstance();
            // Start sets _NowData to a fresh copy from GetCarData. SetShuXing later copies values
            // into this object field by field, so the tweens can read the previous car from it
            // first.
            _PlayerTemp._NowData = GetCarData(1001);

            // These values are applied with no animation here, unlike the button path. For 1001
            // the bars come out at 0.3, 0.35, 0.2 and 0.4. The same values later serve as the
            // tween start points when SetShuXing runs on the first press.
            float _jiasu = _PlayerTemp._NowData._jiasu;
            float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
            float _caokong = _PlayerTemp._NowData._caokong;
            float _danqi = _PlayerTemp._NowData._danqi;

            _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
            _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
            _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
            _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);

            //游戏标题
            _biaoti.spriteName = "logo_jieda";
            //等级
            _dengji.spriteName = "D";
            //锁
            _suo.transform.localScale = new Vector3(0, 0, 0);
            //选择关卡面板
            _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
            // Car 1001 has no lock check, so the level-select panel is always shown and the
            // purchase panel hidden, exactly as in the unlocked case of the other cars.
            _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            //跑车展示
            Car_1.transform.localPosition = new Vector3(0, 0.244f, 0);
            // Every branch moves all four non-selected cars to y 200, so only the chosen car sits
            // at the display height no matter where the others started.
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);


        }
        //1002
        else if (_GameDataManager.gameData._id == 1002)
        {
            //属性条
            Player _PlayerTemp = Player.GetInstance();
            // Branches 1002 to 1005 repeat the 1001 layout with their own sprite names and stats,
            // and add a lock check on Carlock_two to Carlock_five respectively.
            _PlayerTemp._NowData = GetCarData(1002);

            float _jiasu = _PlayerTemp._NowData._jiasu;
            float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
            float _caokong = _PlayerTemp._NowData._caokong;
            float _danqi = _PlayerTemp._NowData._danqi;

            _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
            _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
            _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
            _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);

            //游戏标题
            _biaoti.spriteName = "logo_baoshijie";
            //等级
            _dengji.spriteName = "C";

            //跑车展示
            Car_2.transform.localPosition = new Vector3(0, 0.32f, 0);
            // Car_2 has to be placed before the others only by convention; the order of these five
            // position writes does not matter since each touches a different Transform.
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //锁
            if (_GameDataManager.gameData.Carlock_two)
            {
                // Unlocked case: the lock is hidden, level select is shown and purchase is hidden.
                // The two panels are always set opposite to each other, so exactly one of them is
                // visible.
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                // Locked case: the lock and the purchase panel are shown and level select is
                // hidden.
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }

        }
        //1003
        else if (_GameDataManager.gameData._id == 1003)
        {
            //属性条
            Player _PlayerTemp = Player.GetInstance();
            _PlayerTemp._NowData = GetCarData(1003);

            float _jiasu = _PlayerTemp._NowData._jiasu;
            float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
            float _caokong = _PlayerTemp._NowData._caokong;
            float _danqi = _PlayerTemp._NowData._danqi;

            _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
            _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
            _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
            _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);

            //游戏标题
            _biaoti.spriteName = "logo_hummer";
            //等级
            _dengji.spriteName = "B";

            //跑车展示
            Car_3.transform.localPosition = new Vector3(0, 0.231f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //锁
            if (_GameDataManager.gameData.Carlock_three)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }

        }
        //1004
        else if (_GameDataManager.gameData._id == 1004)
        {
            //属性条
            Player _PlayerTemp = Player.GetInstance();
            _PlayerTemp._NowData = GetCarData(1004);

            float _jiasu = _PlayerTemp._NowData._jiasu;
            float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
            float _caokong = _PlayerTemp._NowData._caokong;
            float _danqi = _PlayerTemp._NowData._danqi;

            _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
            _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
            _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
            _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);

            //游戏标题
            _biaoti.spriteName = "logo_audiu";
            //等级
            _dengji.spriteName = "A";

            //跑车展示
            Car_4.transform.localPosition = new Vector3(0, 0.26f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //锁
            if (_GameDataManager.gameData.Carlock_four)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }

        }
        //1005
        else if (_GameDataManager.gameData._id == 1005)
        {
            //属性条
            Player _PlayerTemp = Player.GetInstance();
            // This is the last case. A saved _id outside 1001 to 1005 falls through every branch,
            // which leaves _NowData unset by Start and the screen in its scene-authored layout.
            _PlayerTemp._NowData = GetCarData(1005);

            float _jiasu = _PlayerTemp._NowData._jiasu;
            float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
            float _caokong = _PlayerTemp._NowData._caokong;
            float _danqi = _PlayerTemp._NowData._danqi;

            _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
            _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
            _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
            _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);

            //等级
            _dengji.spriteName = "S";
            //游戏标题
            _biaoti.spriteName = "logo_lanbo";
            
            //跑车展示
            Car_5.transform.localPosition = new Vector3(0, 0.221f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);

            //锁
            if (_GameDataManager.gameData.Carlock_five)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }

        
	}


    //向左按钮
    public void OnZhuoButton()
    {
        // OnInitAction is scheduled first but runs 0.2 seconds later. This matches the 0.2 second
        // duration SetShuXing gives the tweens, so by the time it runs, SetShuXing has already
        // copied the new car's stats into _NowData.
        Invoke("OnInitAction", 0.2f);


        // Reloading before reading means each step starts from the saved id rather than from any
        // value held in memory.
        GameDataManager BaoCun = gameObject.GetComponent<GameDataManager>();
        BaoCun.Load();
        // CarMax comes from the saved data on every press, so it sets the upper end of the cycle.
        // Only ids up to 1005 have stats and layout branches here.
        int _id = BaoCun.gameData._id;
        int _CarMax = BaoCun.gameData.CarMax;
        //如果已经是最高id,跳回1001
        if (_id < _CarMax)
        {
            // Stepping up: with CarMax 1005, id 1003 becomes 1004 and id 1005 wraps to 1001. An id
            // above CarMax matches neither case, so the id stays as it is, but SetShuXing and Save
            // still run.
            BaoCun.gameData._id = _id + 1;
            // Both the saved data and the Player singleton get the new id. SetShuXing looks up its
            // target through Player.Id, so this call has to come before SetShuXing.
            Player.GetInstance().SetPlayerCarId(_id + 1);
        }
        else if (_id == _CarMax)
        {
            BaoCun.gameData._id = 1001;
            Player.GetInstance().SetPlayerCarId(1001);
        }

        // _id still holds the value from before the step, so this logs the previous car's id, not
        // the new one.
        print("当前车辆ID =" + _id);

        //跑车状态
        SetShuXing();
        // These layout branches mirror those in Start but skip bar scaling and _NowData, because
        // SetShuXing has just handled both. They test the updated saved id, not the local _id.
        if (BaoCun.gameData._id == 1001)
        {
            //跑车展示
            Car_1.transform.localPosition = new Vector3(0, 0.244f, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_jieda";
            //等级
            _dengji.spriteName = "D";
            //已解锁
            _suo.transform.localScale = new Vector3(0, 0, 0);
            //选择关卡面板
            _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
            _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

        }
        else if (BaoCun.gameData._id == 1002)
        {
            //跑车展示
            Car_2.transform.localPosition = new Vector3(0, 0.32f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_baoshijie";
            //等级
            _dengji.spriteName = "C";

            //未解锁
            if (BaoCun.gameData.Carlock_two)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if(BaoCun.gameData._id == 1003)
        {
            //跑车展示
            Car_3.transform.localPosition = new Vector3(0, 0.231f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);


            //游戏标题
            _biaoti.spriteName = "logo_hummer";
            //等级
            _dengji.spriteName = "B";

            //未解锁
            if (BaoCun.gameData.Carlock_three)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if (BaoCun.gameData._id == 1004)
        {

            //跑车展示
            Car_4.transform.localPosition = new Vector3(0, 0.26f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_audiu";
            //等级
            _dengji.spriteName = "A";

            //未解锁
            if (BaoCun.gameData.Carlock_four)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if (BaoCun.gameData._id == 1005)
        {

            //跑车展示
            Car_5.transform.localPosition = new Vector3(0, 0.221f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);


            //游戏标题
            _biaoti.spriteName = "logo_lanbo";
            //等级
            _dengji.spriteName = "S";

            //未解锁
            if (BaoCun.gameData.Carlock_five)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }


        // Persists the changed _id, so the next Start and the next press, which reloads first,
        // both begin from this car.
        BaoCun.Save();

    }


    //向右按钮
    public void OnYouButton()
    {

        // Uses the same 0.2 second delay as OnZhuoButton, for the same reason: OnInitAction must
        // run after SetShuXing's tweens and its copy into _NowData.
        Invoke("OnInitAction", 0.2f);

        GameDataManager BaoCun = gameObject.GetComponent<GameDataManager>();
        BaoCun.Load();
        int _id = BaoCun.gameData._id;
        int _CarMax = BaoCun.gameData.CarMax;
        //如果已经是最低ID,跳回最高ID
        if (_id > 1001)
        {
            // Stepping down: with CarMax 1005, id 1002 becomes 1001 and id 1001 wraps to 1005. An
            // id below 1001 changes nothing, but the display update and Save still run.
            BaoCun.gameData._id = _id - 1;
            Player.GetInstance().SetPlayerCarId(_id - 1);
        }
        else if (_id == 1001)
        {
           
                // The wrap target is CarMax itself. If CarMax is outside 1001 to 1005, none of the
                // layout branches below match, and only the bars and marker change.
                BaoCun.gameData._id = _CarMax;
                Player.GetInstance().SetPlayerCarId(_CarMax);
            
        }

        // As in OnZhuoButton, this prints the id from before the step.
        print("当前车辆ID =" + _id);



        //跑车状态
        SetShuXing();

        // These layout branches are identical to those in OnZhuoButton and are chosen by the
        // updated saved id.
        if (BaoCun.gameData._id == 1001)
        {
            //跑车展示
            Car_1.transform.localPosition = new Vector3(0, 0.244f, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_jieda";
            //等级
            _dengji.spriteName = "D";
            //已解锁
            _suo.transform.localScale = new Vector3(0, 0, 0);
            //选择关卡面板
            _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
            _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (BaoCun.gameData._id == 1002)
        {
            //跑车展示
            Car_2.transform.localPosition = new Vector3(0, 0.32f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_baoshijie";
            //等级
            _dengji.spriteName = "C";


            //未解锁
            if (BaoCun.gameData.Carlock_two)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if (BaoCun.gameData._id == 1003)
        {
            //跑车展示
            Car_3.transform.localPosition = new Vector3(0, 0.231f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_hummer";
            //等级
            _dengji.spriteName = "B";

            //未解锁
            if (BaoCun.gameData.Carlock_three)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if (BaoCun.gameData._id == 1004)
        {

            //跑车展示
            Car_4.transform.localPosition = new Vector3(0, 0.26f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_5.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_audiu";
            //等级
            _dengji.spriteName = "A";

            //未解锁
            if (BaoCun.gameData.Carlock_four)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        else if (BaoCun.gameData._id == 1005)
        {

            //跑车展示
            Car_5.transform.localPosition = new Vector3(0, 0.221f, 0);
            Car_1.transform.localPosition = new Vector3(0, 200, 0);
            Car_2.transform.localPosition = new Vector3(0, 200, 0);
            Car_3.transform.localPosition = new Vector3(0, 200, 0);
            Car_4.transform.localPosition = new Vector3(0, 200, 0);

            //游戏标题
            _biaoti.spriteName = "logo_lanbo";
            //等级
            _dengji.spriteName = "S";


            //未解锁
            if (BaoCun.gameData.Carlock_five)
            {
                _suo.transform.localScale = new Vector3(0, 0, 0);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(1, 1, 1);
                _GoumaiCar.transform.localScale = new Vector3(0, 0, 0);

            }
            else
            {
                _suo.transform.localScale = new Vector3(1, 1, 1);
                //选择关卡面板
                _XuanzeGuanka.transform.localScale = new Vector3(0, 0, 0);
                _GoumaiCar.transform.localScale = new Vector3(1, 1, 1);
            }
        }



        // Saves the new id so that reopening the screen shows this car.
        BaoCun.Save();
    }


    //延迟执行属性条
    private void OnInitAction()
    {
        //属性条曲线 
        Player _PlayerTemp = Player.GetInstance();

        // By the time this runs, SetShuXing has overwritten _NowData with the new car's stats, so
        // start and end share one x value. Playing backward over 0.01 seconds therefore leaves
        // each bar at its new width while returning the tween toward its start for the next
        // forward play.
        float _cT = _PlayerTemp._NowData._jiasu;
        float _nT = _PlayerTemp._NowData._jiasu;

        // On every bar tween, from carries z 0 and to carries z 1, so the z scale moves between 0
        // and 1 along with x.
        _tiao1Scale.from = new Vector3(_cT, 1, 0);
        _tiao1Scale.to = new Vector3(_nT, 1, 1);
        _tiao1Scale.duration = 0.01f;
        _tiao1Scale.PlayReverse();

        float _cT1 = _PlayerTemp._NowData._Maxjiasu;
        float _nT1 = _PlayerTemp._NowData._Maxjiasu;
        _tiao2Scale.from = new Vector3(_cT1, 1, 0);
        _tiao2Scale.to = new Vector3(_nT1, 1, 1);
        _tiao2Scale.duration = 0.01f;
        _tiao2Scale.PlayReverse();
        
        float _cT2 = _PlayerTemp._NowData._caokong;
        float _nT2 =_PlayerTemp._NowData._caokong;

        _tiao3Scale.from = new Vector3(_cT2, 1, 0);
        _tiao3Scale.to = new Vector3(_nT2, 1, 1);
        _tiao3Scale.duration = 0.01f;
        _tiao3Scale.PlayReverse();

        float _cT3 = _PlayerTemp._NowData._danqi;
        float _nT3 = _PlayerTemp._NowData._danqi;
        _tiao4Scale.from = new Vector3(_cT3, 1, 0);
        _tiao4Scale.to = new Vector3(_nT3, 1, 1);
        _tiao4Scale.duration = 0.01f;
        _tiao4Scale.PlayReverse();


        //等级曲线 
        float _cTT = 0;
        float _nTT = 0;

        // The marker's x depends on screen width: -860 when the screen is 1920 pixels wide or
        // more, and -650 below that. y is fixed at -162. These must equal the end points
        // SetShuXing uses, or the marker would jump when this delayed call runs.
        if (Screen.width >= 1920)
        {
            _cTT = -860;
            _nTT = -860;

        }
        else
        {
            _cTT = -650;
            _nTT = -650;
        }

        // This is the same 0.01 second backward play as the bars, with both ends at one x, so the
        // marker stays where SetShuXing's forward play left it.
        _biaozhiPos.from = new Vector3(_cTT, -162, 0);
        _biaozhiPos.to = new Vector3(_nTT, -162, 1);
        _biaozhiPos.duration = 0.01f;
        _biaozhiPos.PlayReverse();
         


    }


    //跑车属性值改变
    private void SetShuXing()
    {
        // SetShuXing expects Player.Id to already name the new car while _NowData still holds the
        // previous car's stats. It tweens each bar from the old value to the new one, then
        // overwrites _NowData, and finally slides the grade marker in.
        Player _PlayerTemp = Player.GetInstance();
        
        float _jiasu = _PlayerTemp._NowData._jiasu;
        float _Maxjiasu = _PlayerTemp._NowData._Maxjiasu;
        float _caokong = _PlayerTemp._NowData._caokong;
        float _danqi = _PlayerTemp._NowData._danqi;

        // The bars snap to the previous car's values first, so each tween starts from the width
        // the bar had before the press, even if an earlier tween was still running.
        _tiao1.transform.localScale = new Vector3(_jiasu, 1, 1);
        _tiao2.transform.localScale = new Vector3(_Maxjiasu, 1, 1);
        _tiao3.transform.localScale = new Vector3(_caokong, 1, 1);
        _tiao4.transform.localScale = new Vector3(_danqi, 1, 1);




        // Target stats come from Player.Id, which the caller has just set.
        CarData _CarDataTemp = GetCarData(_PlayerTemp.Id);


        //属性条曲线 

        float _cT = _PlayerTemp._NowData._jiasu;
        // Example, going from 1001 to 1002: the first bar tweens from 0.3 to 0.5, and the second
        // from 0.35 to 0.55, over 0.2 seconds.
        float _nT = _CarDataTemp._jiasu;

        _tiao1Scale.from = new Vector3(_cT, 1, 0);
        _tiao1Scale.to = new Vector3(_nT, 1, 1);
        _tiao1Scale.duration = 0.2f;
        _tiao1Scale.PlayForward();

        float _cT1 = _PlayerTemp._NowData._Maxjiasu;
        float _nT1 = _CarDataTemp._Maxjiasu;
        _tiao2Scale.from = new Vector3(_cT1, 1, 0);
        _tiao2Scale.to = new Vector3(_nT1, 1, 1);
        _tiao2Scale.duration = 0.2f;
        _tiao2Scale.PlayForward();

        float _cT2 = _PlayerTemp._NowData._caokong;
        float _nT2 = _CarDataTemp._caokong;

        _tiao3Scale.from = new Vector3(_cT2, 1, 0);
        _tiao3Scale.to = new Vector3(_nT2, 1, 1);
        _tiao3Scale.duration =0.2f ;
        _tiao3Scale.PlayForward();

        float _cT3 = _PlayerTemp._NowData._danqi;
        float _nT3 = _CarDataTemp._danqi;
        _tiao4Scale.from = new Vector3(_cT3, 1, 0);
        _tiao4Scale.to = new Vector3(_nT3, 1, 1);
        _tiao4Scale.duration = 0.2f ;
        _tiao4Scale.PlayForward();

        // This field-by-field copy into the existing _NowData must come after all four start
        // values are read. If it came earlier, from and to would be equal and the bars would not
        // animate. _xingji is copied as well, although no bar shows it.
        _PlayerTemp._NowData._xingji = _CarDataTemp._xingji;
        _PlayerTemp._NowData._jiasu = _CarDataTemp._jiasu;
        _PlayerTemp._NowData._Maxjiasu = _CarDataTemp._Maxjiasu;
        _PlayerTemp._NowData._caokong = _CarDataTemp._caokong;
        _PlayerTemp._NowData._danqi = _CarDataTemp._danqi;




        //等级曲线
        float _cTT = -2000f;
        // The grade marker always starts at x -2000 and slides to the same width-dependent x that
        // OnInitAction later holds it at, so it enters from the left on each press.
        float _nTT = 0f;

        if (Screen.width >= 1920)
        {
            _nTT = -860;
        }
        else
        {
            _nTT = -650;
        }

        // The marker tween uses the same 0.2 second duration as the bars, so both finish together
        // just as the delayed OnInitAction fires.
        _biaozhiPos.from = new Vector3(_cTT, -162, 0);
        _biaozhiPos.to = new Vector3(_nTT, -162, 1);
        _biaozhiPos.duration = 0.2f;
        _biaozhiPos.PlayForward();
        
    }


    //得到跑车属性值
    CarData GetCarData(int id)
    {
        // Returns a new CarData on every call, so writing to the result never changes later
        // lookups. For ids 1001 to 1005, every stat rises with the id and _xingji runs from 1 to
        // 5.
        CarData _StaticCarData = new CarData();


        //车辆参数
        //1001
        if (id == 1001)
        {
            //基本属性
            _StaticCarData._xingji = 1;
            // Every stat in this table lies between 0 and 1, because each is used directly as a
            // bar's x scale.
            _StaticCarData._jiasu = 0.3f;
            _StaticCarData._Maxjiasu = 0.35f;
            _StaticCarData._caokong = 0.2f;
            _StaticCarData._danqi = 0.4f;

        }

        //1002
        else if (id == 1002)
        {
            //基本属性
            _StaticCarData._xingji = 2;
            _StaticCarData._jiasu = 0.5f;
            _StaticCarData._Maxjiasu = 0.55f;
            _StaticCarData._caokong = 0.3f;
            _StaticCarData._danqi = 0.55f;
        }
        //1003
        else if (id == 1003)
        {
            //基本属性
            _StaticCarData._xingji = 3;
            _StaticCarData._jiasu = 0.52f;
            _StaticCarData._Maxjiasu = 0.6f;
            _StaticCarData._caokong = 0.4f;
            _StaticCarData._danqi = 0.58f;

        }
        //1004
        else if (id == 1004)
        {
            //基本属性
            _StaticCarData._xingji = 4;
            // Car 1004 is the first with a stat above 0.8 (_danqi 0.85), and 1005 tops the table
            // at 0.95.
            _StaticCarData._jiasu = 0.7f;
            _StaticCarData._Maxjiasu = 0.8f;
            _StaticCarData._caokong = 0.6f;
            _StaticCarData._danqi = 0.85f;
        }
        //1005
        else if (id == 1005)
        {
            //基本属性
            _StaticCarData._xingji = 5;
            _StaticCarData._jiasu = 0.85f;
            _StaticCarData._Maxjiasu = 0.9f;
            _StaticCarData._caokong = 0.7f;
            _StaticCarData._danqi = 0.95f;

        }

        // Any id other than 1001 to 1005 returns the CarData exactly as its constructor left it,
        // without raising an error.
        return _StaticCarData;
    }
}
