// The scenes, built as the engine would from their scene files: the game's components on objects
// named as the code finds them, their public fields wired, one button object per click handler
// and blank placeholders for art (a sprite's name is all there is). A scene not known is empty.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>NGUI's UI Root scales its widgets' pixels to world units, here for a 720 pixel high screen.</summary>
	const float UIRootScale = 2f / 720;

	/// <summary>
	/// Picks the builder by scene name. Races are "1000" or any four-character name that falls
	/// ordinally between "1001" and "1008": "1005" passes and "1009" does not. Any other name
	/// builds nothing.
	/// </summary>
	public static void Build(string name)
	{
		if (name == "Menu")
			Menu();
		else if (name == "Garage")
			Garage();
		else if (name == "CanCarage")
			CanCarage();
		else if (name == "guankaScene" || name == "guankaScene2")
			Map();
		else if (name == "1000" || (name.Length == 4 && string.CompareOrdinal(name, "1001") >= 0 && string.CompareOrdinal(name, "1008") <= 0))
			Race(name);
	}

	/// <summary>
	/// The parent is set before the local position and scale, so both are relative to the parent. Z
	/// is always 0 and the scale is uniform.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float scale = 1)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.transform.localScale = Vector3.one * scale;
		return go;
	}

	static T Add<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component
	{
		return Obj(name, parent, x, y).AddComponent<T>();
	}

	/// <summary>
	/// A scale of 0 gives a sprite collapsed to a point, which is how the lock, about panel and
	/// popup start.
	/// </summary>
	static UISprite Sprite(string name, GameObject parent, string spriteName, float scale = 1)
	{
		UISprite sprite = Obj(name, parent, 0, 0, scale).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	/// <summary>
	/// The y value parks a panel vertically: 0 puts it on screen, and values such as 2000 or -2000
	/// put it off screen.
	/// </summary>
	static UIPanel Panel(string name, GameObject parent, float y)
	{
		return Add<UIPanel>(name, parent, 0, y);
	}

	/// <summary>
	/// The sprite takes the button's own name. onClick may be null here and assigned later.
	/// </summary>
	static UISprite Button(string name, GameObject parent, Action onClick, float scale = 1)
	{
		UISprite sprite = Sprite(name, parent, name, scale);
		sprite.gameObject.AddComponent<UIButton>().onClick = onClick;
		return sprite;
	}

	/// <summary>
	/// Every tween is added disabled, so nothing animates until game code enables or plays it.
	/// </summary>
	static T Tween<T>(Component on, float duration) where T : UITweener
	{
		T tween = on.gameObject.AddComponent<T>();
		tween.duration = duration;
		tween.enabled = false;
		return tween;
	}

	/// <summary>A stat bar with the tween of its length.</summary>
	static UISprite Bar(GameObject parent, int number, float duration, out TweenScale tween)
	{
		// Named by number, "Bar_1" to "Bar_4", all using the "tiao" sprite.
		UISprite bar = Sprite("Bar_" + number, parent, "tiao");
		tween = Tween<TweenScale>(bar, duration);
		return bar;
	}

	/// <summary>
	/// Starts the tween from (0, y, 0) over 0.5 seconds; the callers pass the same y as the panel's
	/// parked offset, so the slide begins where the panel waits.
	/// </summary>
	static TweenPosition Slide(Component panel, float y)
	{
		TweenPosition tween = Tween<TweenPosition>(panel, 0.5f);
		tween.from = new Vector3(0, y, 0);
		return tween;
	}

	/// <summary>
	/// Builds the start menu: a Player object holding music, a listener and a light; the start and
	/// gift buttons; and a TestAudio object.
	/// </summary>
	static void Menu()
	{
		GameObject playerObject = Obj("Player");
		Player player = playerObject.AddComponent<Player>();
		// This and the GameDataManager on StartGame each load the same save file when they wake,
		// since GameDataManager keeps one shared path.
		playerObject.AddComponent<GameDataManager>();
		player._Music = Add<AudioSource>("Music", playerObject);
		player._Music.volume = 0.5f;
		// The music starts at half volume as soon as the menu is built.
		player._Music.Play();
		player._Listener = Add<AudioListener>("Listener", playerObject);
		player._light = Add<Light>("Light", playerObject);

		GameObject ui = Obj("UI Root", null, 0, 0, UIRootScale);
		StartGame start = Add<StartGame>("StartGame", ui);
		start.gameObject.AddComponent<GameDataManager>();
		InitGuanKa init = Add<InitGuanKa>("InitGuanKa", ui);
		// The start button runs StartGame's OnStartButton and sits 200 below centre; the gift
		// sprite sits 300 to its right.
		init.Button_kaishi = Button("Button_kaishi", ui, start.OnStartButton);
		init.Button_kaishi.transform.localPosition = new Vector3(0, -200, 0);
		init.Button_libao = Sprite("Button_libao", ui, "libao");
		init.Button_libao.transform.localPosition = new Vector3(300, -200, 0);
		init._huadongtiao = Sprite("huadongtiao", ui, "huadongtiao");
		init._huadongtiao.transform.localPosition = new Vector3(-300, 0, 0);

		Obj("TestAudio").AddComponent<TestAudio>();
	}

	/// <summary>
	/// Builds the garage: a turntable of five cars with stars and stat bars, off-screen panels for
	/// buying, packs, settings and the shop, the item prompt, and the light animation and list.
	/// </summary>
	static void Garage()
	{
		GameObject ui = Obj("UI Root", null, 0, 0, UIRootScale);
		UILabel danqi = Label("Label_DanQi", ui);
		UILabel daodan = Label("Label_DaoDan", ui);

		// Panels wait off screen until moved in.
		UIPanel fenqian = Panel("Panel_OneFenQian", ui, 2000);
		// Each panel waits at its own off-screen height, from 2000 up to 12000, with the item
		// prompt below at -2000.
		UIPanel xinshou = Panel("Panel_XinShouLibao", ui, 6000);
		UIPanel jishu = Panel("Panel_JiShuLibao", ui, 8000);
		UIPanel oneCar = Panel("Panel_OneCar", ui, 10000);
		UIPanel tiaozhan = Panel("Panel_TiaoZhan", ui, 12000);
		UIPanel item = Panel("Panel_Item", ui, -2000);
		UIPanel setupPanel = Panel("Panel_Setup", ui, 3000);
		UIPanel shopPanel = Panel("Panel_Shop", ui, 4000);

		// Turntable
		ShengJiangTai table = Add<ShengJiangTai>("ShengJiangTai", ui);
		// Gives the turntable's component its own GameDataManager, which loads the save when it
		// wakes.
		table.gameObject.AddComponent<GameDataManager>();
		GameObject turntable = Obj("Turntable");
		table.UpAnimation = Tween<TweenPosition>(turntable.transform, 1);
		// The turntable spins to 360 degrees about the up axis over 2 seconds, while the rise
		// tween lasts 1 second.
		table.RotateAnimation = Tween<TweenRotation>(turntable.transform, 2);
		table.RotateAnimation.to = new Vector3(0, 360, 0);
		table.Car_1 = Obj("Car_1", turntable);
		table.Car_2 = Obj("Car_2", turntable);
		table.Car_3 = Obj("Car_3", turntable);
		table.Car_4 = Obj("Car_4", turntable);
		table.Car_5 = Obj("Car_5", turntable);
		GameObject stats = table.gameObject;
		table._xingxing1 = Sprite("Star_1", stats, "xingxing");
		table._xingxing2 = Sprite("Star_2", stats, "xingxing");
		table._xingxing3 = Sprite("Star_3", stats, "xingxing");
		table._xingxing4 = Sprite("Star_4", stats, "xingxing");
		table._xingxing5 = Sprite("Star_5", stats, "xingxing");
		// Each bar's scale tween goes straight into the matching field through the out parameter.
		table._tiao1 = Bar(stats, 1, 1, out table._tiao1Scale);
		table._tiao2 = Bar(stats, 2, 1, out table._tiao2Scale);
		table._tiao3 = Bar(stats, 3, 1, out table._tiao3Scale);
		table._tiao4 = Bar(stats, 4, 1, out table._tiao4Scale);
		table._biaoti = Sprite("Banner", stats, "");
		// The car lock starts at scale 0, collapsed until something grows it.
		table._Carsuo = Sprite("Lock", stats, "suo", 0);
		Button("Button_Left", stats, table.OnDeleteButton);
		Button("Button_Right", stats, table.OnRightButton);
		OnGoDitu ditu = Add<OnGoDitu>("OnGoDitu", ui);
		table._Xuanzeditu = Button("Button_Xuanzeditu", stats, ditu.OnGoDituScene);

		OnBuyOneCars oneCars = oneCar.gameObject.AddComponent<OnBuyOneCars>();
		oneCars.pOneCar = oneCar;
		oneCars.pSprite = Sprite("Picture_OneCar", oneCar.gameObject, "");
		table._GoumaiCar = Button("Button_GoumaiCar", stats, oneCars.OnBuyOneCar);
		Button("Button_CloseOneCar", oneCar.gameObject, oneCars.OnCloseOneCar);
		BuyCar buyCar = oneCar.gameObject.AddComponent<BuyCar>();
		Button("Button_BuyOneCar", oneCar.gameObject, buyCar.OnBuyOneCar);
		Untiy_Car untiyCar = oneCar.gameObject.AddComponent<Untiy_Car>();
		// BuyCar and Untiy_Car receive the same lock, map button, buy button and car panel, so
		// both act on the same objects.
		buyCar._suo = untiyCar._suo = table._Carsuo;
		buyCar._xuanzeditu = untiyCar._xuanzeditu = table._Xuanzeditu;
		buyCar._goumaiCar = untiyCar._goumaiCar = table._GoumaiCar;
		buyCar._OneCar = untiyCar._OneCar = oneCar;

		// Packs
		OnBuyXinShouLibao openXinshou = xinshou.gameObject.AddComponent<OnBuyXinShouLibao>();
		openXinshou.pXinshouLibao = xinshou;
		OnBuyJiShuLibao openJishu = jishu.gameObject.AddComponent<OnBuyJiShuLibao>();
		openJishu.pJiShuLibao = jishu;
		InitUI init = Add<InitUI>("InitUI", ui);
		init._XinshouLibao = Button("Button_XinShouLibao", ui, openXinshou.OnBuyXinShouLiBao);
		init._JiShuLibao = Button("Button_JiShuLibao", ui, openJishu.OnBuyJiShuLiBao);
		init._fenqian = fenqian;
		init._Xinshou = xinshou;
		init._Jishu = jishu;
		init._danqi = danqi;
		init._daodan = daodan;
		init.Size = Panel("Panel_Main", ui, 0);
		Button("Button_CloseXinShouLibao", xinshou.gameObject, openXinshou.OnCloseXinShouLibao);
		Button("Button_CloseJiShuLibao", jishu.gameObject, openJishu.OnCloseJiShuLibao);

		BuyLiBao buyLiBao = xinshou.gameObject.AddComponent<BuyLiBao>();
		Button("Button_BuyDaLiBao", xinshou.gameObject, buyLiBao.OnBuyDaLiBao);
		FetchGift gift = jishu.gameObject.AddComponent<FetchGift>();
		Button("Button_FetchGift", jishu.gameObject, gift.OnBuyLiBao);
		Untiy_xinshou untiyXinshou = xinshou.gameObject.AddComponent<Untiy_xinshou>();
		Untiy_jishu untiyJishu = jishu.gameObject.AddComponent<Untiy_jishu>();
		// The buy component and both pack callbacks share one set of references, so each of them
		// shows and hides the same panels, buttons and labels.
		buyLiBao._XinShouLiBao = untiyXinshou._XinShouLiBao = untiyJishu._XinShouLiBao = xinshou;
		buyLiBao._JiShuLiBao = untiyXinshou._JiShuLiBao = untiyJishu._JiShuLiBao = jishu;
		buyLiBao._suo = untiyXinshou._suo = untiyJishu._suo = table._Carsuo;
		buyLiBao._xuanzeditu = untiyXinshou._xuanzeditu = untiyJishu._xuanzeditu = table._Xuanzeditu;
		buyLiBao._lijigoumai = untiyXinshou._lijigoumai = untiyJishu._lijigoumai = table._GoumaiCar;
		buyLiBao._Xinshoulibao = untiyXinshou._Xinshoulibao = untiyJishu._Xinshoulibao = init._XinshouLibao;
		buyLiBao._JiShuLibao = untiyXinshou._JiShuLibao = untiyJishu._JiShuLibao = init._JiShuLibao;
		buyLiBao._danqi = untiyXinshou._danqi = untiyJishu._danqi = danqi;
		buyLiBao._daodan = untiyXinshou._daodan = untiyJishu._daodan = daodan;

		OnOneFenQian onFenqian = fenqian.gameObject.AddComponent<OnOneFenQian>();
		onFenqian.onefenqian = fenqian;
		onFenqian._danqi = danqi;
		onFenqian._daodan = daodan;
		Button("Button_BuyOnefenqian", fenqian.gameObject, onFenqian.OnBuyOnefenqian);
		Button("Button_CloseOneFenQian", fenqian.gameObject, onFenqian.OnClose);
		OneFenQian oneFenqian = fenqian.gameObject.AddComponent<OneFenQian>();
		// Slides from 2000, the height where the one-cent panel is parked.
		oneFenqian._Action = Slide(fenqian, 2000);
		oneFenqian._danqi = danqi;
		oneFenqian._daodan = daodan;
		Button("Button_CloseAction", fenqian.gameObject, oneFenqian.OnCloseAction);

		// Challenge, about, pop-up, settings, music, shop
		OnWanJiaTiaoZhan challenge = tiaozhan.gameObject.AddComponent<OnWanJiaTiaoZhan>();
		challenge._Wanjiatiaozhan = tiaozhan;
		challenge._sprite = Sprite("Picture_TiaoZhan", tiaozhan.gameObject, "");
		Button("Button_WanJia", ui, challenge.OnWanjia);
		Button("Button_CloseWanJia", tiaozhan.gameObject, challenge.Onclose);

		GuanYuWoMen about = Add<GuanYuWoMen>("GuanYuWoMen", ui);
		about.sprite = Sprite("Panel_About", about.gameObject, "guanyuwomen", 0).gameObject;
		Button("Button_GuanYuWoMen", ui, about.OnGuanYuWoMen);
		Button("Button_CloseAbout", about.sprite, about.OnClose);

		Popups popups = Add<Popups>("Popups", ui);
		// The popup sprite starts at scale 0, and its 0.3 second tween grows it from zero.
		popups._scale = Tween<TweenScale>(Sprite("Popup", popups.gameObject, "tanchu", 0), 0.3f);
		popups._scale.from = Vector3.zero;
		Button("Button_Popups", ui, popups.OnPopupsButton);

		Setup setup = setupPanel.gameObject.AddComponent<Setup>();
		// The settings slide starts from 3000, the height where the settings panel is parked.
		setup.pos = Slide(setupPanel, 3000);
		Button("Button_SetUp", ui, setup.OnGoSetUp);
		Button("Button_InSetUp", setupPanel.gameObject, setup.InSetUp);
		Button("Button_GameOver", setupPanel.gameObject, setup.OnGameOver);
		Button("Button_OkSettings", setupPanel.gameObject, setup.OkGameSettings);
		MusicSize music = setupPanel.gameObject.AddComponent<MusicSize>();
		music.sir = Add<UISlider>("Slider_Music", setupPanel.gameObject);
		// The music slider and toggle report changes to MusicSize, which is what the "slide" and
		// "toggle" commands trigger.
		music.sir.onChange = music.OnSliderCallback;
		music.tog = Add<UIToggle>("Toggle_Music", setupPanel.gameObject);
		music.tog.onChange = music.OnToggleCallback;

		Shop shop = shopPanel.gameObject.AddComponent<Shop>();
		// The shop slide starts from 4000, the height where the shop panel is parked.
		shop._pos = Slide(shopPanel, 4000);
		shop._label = Label("Label_Price", shopPanel.gameObject);
		shop._biaoti = Sprite("Title_Shop", shopPanel.gameObject, "");
		shop._sprite = Sprite("Picture_Shop", shopPanel.gameObject, "");
		Button("Button_Shop", ui, shop.OnShopScene);
		Button("Button_CloseShop", shopPanel.gameObject, shop.CloseShopScene);

		// ItemPrompt must run first, because it adds the OnBuyItem that the next two lines fetch
		// with GetComponent.
		ItemPrompt(ui, item, danqi, daodan);
		Button("Button_DaoDan", ui, item.GetComponent<OnBuyItem>().OnDaoDan);
		Button("Button_DanQi", ui, item.GetComponent<OnBuyItem>().OnDanQi);

		SetCarGarage garage = Add<SetCarGarage>("SetCarGarage", ui);
		Button("Button_CarGarage", ui, garage.OnCarGarage);

		// Animations and the list
		UIAtlas atlas = Add<UIAtlas>("Atlas", ui);
		// Fills the atlas with three light frames, deng_1 to deng_3, so the light animation has
		// names to cycle through.
		foreach (string frame in new[] { "deng_1", "deng_2", "deng_3" })
			atlas.spriteList.Add(new UISpriteData { name = frame });
		xuleizhen lights = Add<xuleizhen>("xuleizhen", ui);
		lights.sprite = Sprite("Light_1", lights.gameObject, "deng_1").gameObject;
		lights.sprite2 = Sprite("Light_2", lights.gameObject, "deng_1").gameObject;
		// Both light sprites use this one atlas.
		lights.sprite.GetComponent<UISprite>().atlas = lights.sprite2.GetComponent<UISprite>().atlas = atlas;
		GrowBarToHalf bar = Add<GrowBarToHalf>("GrowBarToHalf", ui);
		bar._scale = Tween<TweenScale>(Sprite("HalfBar", bar.gameObject, "tiao"), 1);
		xiangche1 list = Add<xiangche1>("xiangche1", ui);
		list.pl = Obj("List", list.gameObject);
		// The five list items are spaced 220 apart vertically, from 30 down to -850.
		list.ww1 = Obj("Item_1", list.gameObject, 0, 30);
		list.ww2 = Obj("Item_2", list.gameObject, 0, -190);
		list.ww3 = Obj("Item_3", list.gameObject, 0, -410);
		list.ww4 = Obj("Item_4", list.gameObject, 0, -630);
		list.ww5 = Obj("Item_5", list.gameObject, 0, -850);
	}

	/// <summary>The item prompt with its buy buttons and their purchase callbacks.</summary>
	static void ItemPrompt(GameObject ui, UIPanel item, UILabel danqi, UILabel daodan)
	{
		// Shared by the garage and the races: it wires the buy buttons and close button and adds
		// the two purchase callbacks, all holding the same panel and labels.
		OnBuyItem buyItem = item.gameObject.AddComponent<OnBuyItem>();
		buyItem.pItemPanel = item;
		buyItem.pSprite = Sprite("Picture_Item", item.gameObject, "");
		buyItem._Button1 = Button("Button_BuyDaoDan", item.gameObject, buyItem.BuyDaoDan);
		buyItem._Button2 = Button("Button_BuyDanQi", item.gameObject, buyItem.BuyDanQi);
		buyItem._danqi = danqi;
		buyItem._daodan = daodan;
		Button("Button_CloseItem", item.gameObject, buyItem.OnClose);
		Untiy_paodan paodan = item.gameObject.AddComponent<Untiy_paodan>();
		paodan._daodan = daodan;
		paodan.pItemPanel = item;
		Untiy_danqi danqiCallback = item.gameObject.AddComponent<Untiy_danqi>();
		danqiCallback._danqi = danqi;
		danqiCallback.pItemPanel = item;
	}

	/// <summary>
	/// Builds the car-change screen: five showroom cars, stat bars with 0.2 second tweens (against
	/// 1 second in the garage), a grade marker, lock, buy and skill sprites, and buttons to browse
	/// cars, go to the game or go back.
	/// </summary>
	static void CanCarage()
	{
		GameObject ui = Obj("UI Root", null, 0, 0, UIRootScale);
		GenghuanCar cars = Add<GenghuanCar>("GenghuanCar", ui);
		cars.gameObject.AddComponent<GameDataManager>();
		GameObject showroom = Obj("Showroom");
		cars.Car_1 = Obj("Car_1", showroom).transform;
		cars.Car_2 = Obj("Car_2", showroom).transform;
		cars.Car_3 = Obj("Car_3", showroom).transform;
		cars.Car_4 = Obj("Car_4", showroom).transform;
		cars.Car_5 = Obj("Car_5", showroom).transform;
		GameObject stats = cars.gameObject;
		cars._tiao1 = Bar(stats, 1, 0.2f, out cars._tiao1Scale);
		cars._tiao2 = Bar(stats, 2, 0.2f, out cars._tiao2Scale);
		cars._tiao3 = Bar(stats, 3, 0.2f, out cars._tiao3Scale);
		cars._tiao4 = Bar(stats, 4, 0.2f, out cars._tiao4Scale);
		cars._biaoti = Sprite("Logo", stats, "");
		cars._dengji = Sprite("Grade", stats, "");
		cars._biaozhiPos = Tween<TweenPosition>(Sprite("Grade_Marker", stats, "biaozhi"), 0.2f);
		cars._suo = Sprite("Lock", stats, "suo");
		cars._GoumaiCar = Sprite("Panel_GoumaiCar", stats, "goumai");
		cars._jishu = Sprite("JiShu", stats, "jishu");
		Button("Button_Zhuo", stats, cars.OnZhuoButton);
		Button("Button_You", stats, cars.OnYouButton);
		SetCarGarage garage = Add<SetCarGarage>("SetCarGarage", ui);
		// The go-to-game button calls SetCarGarage's OnGoGame and is also kept in the cars
		// component's _XuanzeGuanka field.
		cars._XuanzeGuanka = Button("Button_GoGame", stats, garage.OnGoGame);
		Button("Button_Back", ui, garage.OnBack);
	}

	/// <summary>
	/// Builds the level map: a buy-map button, a buy panel that slides in from 3000, and locks for
	/// levels 2 to 8.
	/// </summary>
	static void Map()
	{
		GameObject ui = Obj("UI Root", null, 0, 0, UIRootScale);
		Untiy_ditu map = Add<Untiy_ditu>("Untiy_ditu", ui);
		map.pSprite = Sprite("Button_BuyDiTu", ui, "goumaiditu");
		// The buy-map panel is parked at 3000, and its slide starts from that same height.
		map.OemAction = Slide(Panel("Panel_BuyDiTu", ui, 3000), 3000);
		map.guankasuo2 = Sprite("Lock_2", ui, "suo").gameObject;
		map.guankasuo3 = Sprite("Lock_3", ui, "suo").gameObject;
		map.guankasuo4 = Sprite("Lock_4", ui, "suo").gameObject;
		map.guankasuo5 = Sprite("Lock_5", ui, "suo").gameObject;
		map.guankasuo6 = Sprite("Lock_6", ui, "suo").gameObject;
		map.guankasuo7 = Sprite("Lock_7", ui, "suo").gameObject;
		map.guankasuo8 = Sprite("Lock_8", ui, "suo").gameObject;
	}
}
