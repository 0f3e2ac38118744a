/*
 * Drives the menu, the garage, the car-select screen, the level map and the shops through text
 * commands such as load, click, wait, slide and drag, then checks the scene name, object positions
 * and scales, labels, sprites and the save as a new GameDataManager reads it. A panel counts as
 * open at local y 0 and as closed at its own off-screen y. An object counts as hidden at x scale
 * 0. Restart edits the save file and starts the program again, so steps after it see the changed
 * data. A purchase grants nothing until AndroidActivity.SetPaidForTest(true), so one test can
 * check both the order and the grant.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu, the garage, its shops and purchases, and saved progress.</summary>
public class GarageTests : GameTest
{
	[Fact]
	public void MenuStartsPlayerTestAudioAndInitGuanKa()
	{
		// Starting at width 1280 initialises the player and puts the start button at y -200.
		Assert.True(P.initS);
		Assert.Equal(-200, Y("Button_kaishi"));
		// The console output is captured only while these commands run, so the text must be
		// printed within these 10 seconds.
		Assert.Contains("GCCollection...", Output("wait 10"));
		Do("load Garage");
		// Exactly one TestAudio is left after loading the garage.
		Assert.Single(Object.FindObjectsOfType<TestAudio>());

		// Starting again with the same folder but width 1920 moves both menu buttons to y -300 and
		// huadongtiao to x -200.
		Commands.Start(1920, dataPath);
		Assert.Equal(new[] { -300f, -300f, -200f },
			new[] { Y("Button_kaishi"), Y("Button_libao"), Obj("huadongtiao").transform.localPosition.x });
	}

	[Fact]
	public void StartButtonOpensLoadingUntilTheTutorialIsDoneThenTheGarage()
	{
		// A new save has found false, so the start button leads to LoadingScene.
		Do("click Button_kaishi");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		// Restart keeps everything else in the file, so only found changes.
		Restart(d => d.found = true);
		Do("click Button_kaishi");
		Assert.Equal("Garage", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeEndAndTheSettingsExitEndTheGame()
	{
		// Once the game has exited, wait no longer advances Time.time.
		Do("key Escape");
		Assert.True(Engine.Exited);
		float time = Time.time;
		Do("wait 1");
		Assert.Equal(time, Time.time);
		// Each exit check starts the program again, because Engine.Exited stays set.
		Commands.Start(1280, dataPath);
		Do("key End");
		Assert.True(Engine.Exited);
		Commands.Start(1280, dataPath);
		Do("load Garage", "click Button_GameOver");
		Assert.True(Engine.Exited);
	}

	[Fact]
	public void ScreensFollowTheButtonsAndTheScreenWidth()
	{
		// At width 1280 both routes to the level map open guankaScene.
		Do("load Garage", "click Button_CarGarage");
		Assert.Equal("CanCarage", Application.loadedLevelName);
		Do("click Button_Back");
		Assert.Equal("Garage", Application.loadedLevelName);
		Do("click Button_CarGarage", "click Button_GoGame");
		Assert.Equal("guankaScene", Application.loadedLevelName);
		Do("load Garage", "click Button_Xuanzeditu");
		Assert.Equal("guankaScene", Application.loadedLevelName);

		// At width 1920 the same routes open guankaScene2.
		Commands.Start(1920, dataPath);
		Do("load Garage", "click Button_Xuanzeditu");
		Assert.Equal("guankaScene2", Application.loadedLevelName);
		Do("load Garage", "click Button_CarGarage", "click Button_GoGame");
		Assert.Equal("guankaScene2", Application.loadedLevelName);
	}

	[Fact]
	public void GarageOpeningShowsThePackButtonsCountsAndWidth()
	{
		Do("load Garage");
		// A new save shows the XinShouLibao button and hides the JiShuLibao one.
		Assert.True(Shown("Button_XinShouLibao"));
		Assert.False(Shown("Button_JiShuLibao"));
		Assert.Equal(1280, P.WindowSize);
		// With NovicePackage set the two buttons swap. Label_DanQi shows Nitrogen (4) and
		// Label_DaoDan shows Missile (3).
		Restart(d => { d.NovicePackage = true; d.Missile = 3; d.Nitrogen = 4; });
		Do("load Garage");
		Assert.False(Shown("Button_XinShouLibao"));
		Assert.True(Shown("Button_JiShuLibao"));
		Assert.Equal(new[] { "4", "3" }, new[] { Text("Label_DanQi"), Text("Label_DaoDan") });
		// NovicePackage stays true from the previous Restart, and adding _Jishu hides both
		// buttons.
		Restart(d => d._Jishu = true);
		Do("load Garage");
		Assert.False(Shown("Button_XinShouLibao") || Shown("Button_JiShuLibao"));
	}

	[Fact]
	public void ThePackPanelThatOpensFollowsNumber()
	{
		string[] panels = { "Panel_OneFenQian", "Panel_XinShouLibao", "Panel_JiShuLibao" };
		for (int number = 1; number <= 3; number++)
		{
			// The lambda runs inside Restart before the loop moves on, so it sees the current
			// number.
			Restart(d => d.Number = number);
			Do("load Garage");
			// For number 2 the expected row is {false, true, false}: only Panel_XinShouLibao sits
			// at y 0.
			Assert.Equal(panels.Select(p => p == panels[number - 1]), panels.Select(p => Y(p) == 0));
		}
		// With _Jishu set, and Number still 3 from the loop, Panel_JiShuLibao stays at its closed
		// y of 8000.
		Restart(d => d._Jishu = true);
		Do("load Garage");
		Assert.Equal(8000, Y("Panel_JiShuLibao"));
	}

	[Fact]
	public void TheTurntableStepsToTheNextCarAndSavesIt()
	{
		Do("load Garage", "wait 0.3");
		// For car 1001 the bar reaches x scale 0.3 after 0.3 seconds.
		Assert.Equal(new Vector3(0.3f, 1, 1), Obj("Bar_1").transform.localScale);
		// Stepping right saves 1002 at once and sets it on the player too.
		Do("click Button_Right");
		Assert.Equal(new[] { 1002, 1002 }, new[] { Saved()._id, P.Id });
		// Car 1002 is locked, so the buy button shows and the map button hides.
		Assert.True(Shown("Button_GoumaiCar"));
		Assert.False(Shown("Button_Xuanzeditu"));
		// One second later the banner, Car_2's height and two stars show, but the lock does not
		// yet.
		Do("wait 1");
		Assert.Equal("BSJ911", SpriteName("Banner"));
		Assert.Equal(-3.72f, Obj("Car_2").transform.position.y, 2);
		Assert.True(Shown("Star_2"));
		Assert.False(Shown("Star_3"));
		Assert.False(Shown("Lock"));
		// 2.3 seconds after the step the lock shows and the bar is at 0.5.
		Do("wait 1.3");
		Assert.True(Shown("Lock"));
		Assert.Equal(0.5f, Obj("Bar_1").transform.localScale.x, 2);
	}

	[Fact]
	public void TheTurntableWrapsAndIgnoresPressesFor2_1s()
	{
		// Left from the first car wraps to 1005.
		Do("load Garage", "click Button_Left");
		Assert.Equal(1005, Saved()._id);
		// This second press comes within 2.1 seconds of the first, so it is ignored and the id
		// stays 1005.
		Do("click Button_Left", "wait 2");
		Assert.Equal(1005, Saved()._id);
		Assert.Equal("lanbo", SpriteName("Banner"));
		Assert.Equal(-1000, Obj("Car_1").transform.position.y);
		// The extra 0.1 seconds brings the total to 2.1, so this press counts and wraps 1005 to
		// 1001.
		Do("wait 0.1", "click Button_Right");
		Assert.Equal(1001, Saved()._id);

		// Opening on 1005 shows five stars, a bar of 0.85 and Car_5 at y -0.17.
		Restart(d => d._id = 1005);
		Do("load Garage", "wait 0.3");
		Assert.True(Shown("Star_5"));
		Assert.Equal(0.85f, Obj("Bar_1").transform.localScale.x, 2);
		Assert.Equal(-0.17f, Obj("Car_5").transform.position.y, 2);
	}

	[Fact]
	public void TheCarSelectionStepsUpAndDownWithWrap()
	{
		Do("load CanCarage");
		// The car-select screen shows car 1001's logo and grade D, unlocked.
		Assert.Equal(new[] { "logo_jieda", "D" }, new[] { SpriteName("Logo"), SpriteName("Grade") });
		Assert.False(Shown("Lock"));
		// Button_Zhuo steps up and saves the id. A locked car shows the lock and the buy panel and
		// hides GoGame.
		Do("click Button_Zhuo");
		Assert.Equal(1002, Saved()._id);
		Assert.Equal(new[] { "logo_baoshijie", "C" }, new[] { SpriteName("Logo"), SpriteName("Grade") });
		Assert.True(Shown("Lock") && Shown("Panel_GoumaiCar"));
		Assert.False(Shown("Button_GoGame"));
		Do("wait 0.3");
		Assert.Equal(0.5f, Obj("Bar_1").transform.localScale.x, 2);
		// Two steps down go 1002, 1001, then wrap to 1005.
		Do("click Button_You", "click Button_You");
		Assert.Equal(1005, Saved()._id);
		Assert.Equal(new[] { "logo_lanbo", "S" }, new[] { SpriteName("Logo"), SpriteName("Grade") });
	}

	[Fact]
	public void PanelsOpenAndClose()
	{
		Do("load Garage", "click Button_Shop", "wait 0.5");
		// Panels slide over 0.5 seconds, so each check waits before it reads y.
		Assert.Equal(0, Y("Panel_Shop"));
		Assert.Equal(new[] { "6", "xinshou" }, new[] { Text("Label_Price"), SpriteName("Title_Shop") });
		Do("click Button_CloseShop", "wait 0.5");
		Assert.Equal(4000, Y("Panel_Shop"));

		// Each row holds the open button, the panel, the close button and that panel's closed y.
		string[][] panels =
		{
			new[] { "Button_XinShouLibao", "Panel_XinShouLibao", "Button_CloseXinShouLibao", "6000" },
			new[] { "Button_JiShuLibao", "Panel_JiShuLibao", "Button_CloseJiShuLibao", "8000" },
			new[] { "Button_WanJia", "Panel_TiaoZhan", "Button_CloseWanJia", "12000" },
			new[] { "Button_GoumaiCar", "Panel_OneCar", "Button_CloseOneCar", "10000" },
		};
		foreach (string[] panel in panels)
		{
			Do("click " + panel[0]);
			Assert.Equal(0, Y(panel[1]));
			Do("click " + panel[2]);
			Assert.Equal(float.Parse(panel[3]), Y(panel[1]));
		}
		// With car 1001 selected, the challenge panel shows this picture.
		Assert.Equal("tishi_tiaozhan1", SpriteName("Picture_TiaoZhan"));
		// With car 1002 selected, the one-car panel shows its own picture.
		Do("click Button_Right", "click Button_GoumaiCar");
		Assert.Equal("tishi_911", SpriteName("Picture_OneCar"));

		Do("click Button_GuanYuWoMen");
		Assert.True(Shown("Panel_About"));
		Do("click Button_CloseAbout");
		Assert.False(Shown("Panel_About"));
		// Button_Popups toggles Popup by its scale, once per press.
		Do("click Button_Popups", "wait 0.5");
		Assert.True(Shown("Popup"));
		Do("click Button_Popups", "wait 0.5");
		Assert.False(Shown("Popup"));
		Do("click Button_SetUp", "wait 0.5");
		Assert.Equal(0, Y("Panel_Setup"));
		// OK closes the settings panel, and Button_InSetUp closes it too, leaving it at y 3000.
		Do("click Button_OkSettings", "wait 0.5", "click Button_SetUp", "wait 0.5", "click Button_InSetUp", "wait 0.5");
		Assert.Equal(3000, Y("Panel_Setup"));

		// Nothing here opens this panel, so it is put at y 0 by hand before each close button is
		// checked.
		Obj("Panel_OneFenQian").transform.localPosition = Vector3.zero;
		Do("click Button_CloseOneFenQian");
		Assert.Equal(2000, Y("Panel_OneFenQian"));
		Obj("Panel_OneFenQian").transform.localPosition = Vector3.zero;
		Do("click Button_CloseAction", "wait 0.5");
		Assert.Equal(2000, Y("Panel_OneFenQian"));

		Do("click Button_DaoDan");
		Assert.Equal(0, Y("Panel_Item"));
		Assert.Equal("tishi_daodan", SpriteName("Picture_Item"));
		Assert.True(Shown("Button_BuyDaoDan") && !Shown("Button_BuyDanQi"));
		// Time is paused by hand to show that closing the item panel sets timeScale back to 1.
		Time.timeScale = 0;
		Do("click Button_CloseItem");
		Assert.Equal(-2000, Y("Panel_Item"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MusicSliderAndToggle()
	{
		Do("load Garage");
		AudioSource music = P._Music;
		// The music starts at volume 0.5.
		Assert.Equal(0.5f, music.volume);
		Assert.True(music.isPlaying);
		// A slider value of 0.6 gives a volume of 0.3.
		Do("slide Slider_Music 0.6");
		Assert.Equal(0.3f, music.volume, 3);
		// The toggle stops the music and disables the listener. A second toggle restores both.
		Do("toggle Toggle_Music");
		Assert.False(music.isPlaying || P._Listener.enabled);
		Do("toggle Toggle_Music");
		Assert.True(music.isPlaying && P._Listener.enabled);
	}

	[Fact]
	public void AnimationsAndTheList()
	{
		Do("load Garage");
		// At 4 frames a second a frame lasts 0.25 seconds, so 0.26 seconds is enough to change the
		// sprite.
		Assert.Equal(4, Get<UISpriteAnimation>("Light_1").framesPerSecond);
		string frame = SpriteName("Light_1");
		Do("wait 0.26");
		Assert.NotEqual(frame, SpriteName("Light_1"));
		// Light_2 shows the same frame as Light_1.
		Assert.Equal(SpriteName("Light_1"), SpriteName("Light_2"));
		Do("wait 0.8");
		Assert.Equal(0.5f, Obj("HalfBar").transform.localScale.x, 2);

		// A drag of 3 moves the list to y 10, and the items stay 220 apart.
		Do("drag xiangche1 3");
		Assert.Equal(10, Y("List"));
		Assert.Equal(new[] { 0f, -220, -440, -660, -880 }, new[] { "Item_1", "Item_2", "Item_3", "Item_4", "Item_5" }.Select(Y));
		Do("drag xiangche1 -3");
		Assert.Equal(0, Y("List"));
	}

	[Fact]
	public void BuyingACarOrdersItAndOnlyAPaidAnswerUnlocksIt()
	{
		// The wait of 2.2 seconds passes the turntable's 2.1-second block, so the buy button
		// works.
		Do("load Garage", "click Button_Right", "wait 2.2", "click Button_GoumaiCar");
		// Unpaid, the press only records the order.
		Assert.Contains("order 5136151", Output("click Button_BuyOneCar"));
		Assert.False(Saved().Carlock_two);
		// A "false" answer keeps the car locked and the panel open.
		Get<Untiy_Car>("Panel_OneCar").OnBuyBSJ("false");
		Assert.False(Saved().Carlock_two);
		Assert.True(Shown("Lock"));
		Assert.Equal(0, Y("Panel_OneCar"));

		// Paid, the car unlocks and the panel closes to y 10000.
		AndroidActivity.SetPaidForTest(true);
		Do("click Button_BuyOneCar");
		Assert.True(Saved().Carlock_two);
		Assert.False(Shown("Lock") || Shown("Button_GoumaiCar"));
		Assert.True(Shown("Button_Xuanzeditu"));
		Assert.Equal(10000, Y("Panel_OneCar"));
	}

	[Fact]
	public void PacksOrderTheStarterPackUntilItIsBoughtThenTheBigPack()
	{
		// Unpaid, the big-pack button grants nothing.
		Do("load Garage", "click Button_BuyDaLiBao");
		Assert.Equal(0, Saved().Missile);
		AndroidActivity.SetPaidForTest(true);
		// The paid starter pack gives 2 missiles, 2 nitro, car two and NovicePackage, and sets
		// Number to 1.
		Do("click Button_BuyDaLiBao");
		GameData saved = Saved();
		Assert.Equal(new object[] { 2, 2, true, true, 1 },
			new object[] { saved.Missile, saved.Nitrogen, saved.Carlock_two, saved.NovicePackage, saved.Number });
		Assert.Equal(new[] { "2", "2" }, new[] { Text("Label_DanQi"), Text("Label_DaoDan") });
		Assert.False(Shown("Button_XinShouLibao"));
		Assert.True(Shown("Button_JiShuLibao"));

		AndroidActivity.SetPaidForTest(false);
		// After the starter pack, this button and Button_FetchGift both order the same pack. The
		// orders are unpaid, so Missile stays 2.
		Do("click Button_BuyDaLiBao", "click Button_FetchGift");
		// Every press is recorded, paid or not, so the two starter-pack presses appear twice.
		Assert.Equal(new[] { "5136149", "5136149", "5136150", "5136150" }, AndroidActivity.Orders);
		Assert.Equal(2, Saved().Missile);
	}

	[Fact]
	public void TheOneCentPackGivesTwoOfEachAndCloses()
	{
		Restart(d => d.Number = 1);
		// Number 1 opens the one-cent panel. The unpaid press records a single order.
		Do("load Garage", "click Button_BuyOnefenqian");
		Assert.Equal("5136156", AndroidActivity.Orders.Single());
		Assert.Equal(0, Saved().Missile);
		AndroidActivity.SetPaidForTest(true);
		// Paid, the pack gives 2 of each, and the panel returns to y 2000 after its 0.5-second
		// close.
		Do("click Button_BuyOnefenqian", "wait 0.5");
		Assert.Equal(new[] { 2, 2 }, new[] { Saved().Missile, Saved().Nitrogen });
		Assert.Equal(new[] { "2", "2" }, new[] { Text("Label_DanQi"), Text("Label_DaoDan") });
		Assert.Equal(2000, Y("Panel_OneFenQian"));
	}

	[Fact]
	public void OneItemIsOrderedAndPaidInTheGarageAndInARace()
	{
		// The new save holds no missiles, so the item panel stays open after the unpaid order.
		Do("load Garage", "click Button_DaoDan", "click Button_BuyDaoDan");
		Assert.Equal("5136147", AndroidActivity.Orders.Single());
		Assert.Equal(0, Y("Panel_Item"));
		AndroidActivity.SetPaidForTest(true);
		Do("click Button_BuyDaoDan");
		Assert.Equal(1, Saved().Missile);
		Assert.Equal("1", Text("Label_DaoDan"));
		Assert.Equal(-2000, Y("Panel_Item"));

		// In race 1001 there is no nitro, so Button_No2 opens the prompt and pauses time.
		Do("load 1001", "click Button_No2");
		Assert.Equal(0, Time.timeScale);
		// Payment is still on, so this grants one nitro, updates both labels and resumes time.
		Do("click Button_BuyDanQi");
		Assert.Equal(new[] { "1", "1" }, new[] { Text("Label_DanQi"), Text("Label_No2Num") });
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-2000, Y("Panel_Item"));
	}

	[Fact]
	public void AllLevelsOpenOnlyOnAPaidAnswer()
	{
		Do("load guankaScene");
		Untiy_ditu map = Get<Untiy_ditu>("Untiy_ditu");
		// A "false" answer leaves level 2 locked.
		map.BuyDiTu("false");
		Assert.False(Saved()._suo2);
		Assert.True(Shown("Lock_2"));
		// A "true" answer unlocks levels 2 to 8 at once. Range(2, 7) covers Lock_2 to Lock_8.
		map.BuyDiTu("true");
		GameData saved = Saved();
		Assert.True(new[] { saved._suo2, saved._suo3, saved._suo4, saved._suo5, saved._suo6, saved._suo7, saved._suo8, P._suo8 }.All(b => b));
		Assert.All(Enumerable.Range(2, 7), i => Assert.False(Shown("Lock_" + i)));
	}

	[Fact]
	public void ProgressIsReadBackWhenTheProgramStartsAgain()
	{
		// The session selects car 1002, gains a missile in race 1001, and wins and returns to the
		// hall.
		Do("load Garage", "click Button_Right", "wait 2.2", "load 1001", "click Button_BuySocket", "show Panel_Win", "click Button_WinReturnHall");
		// The new start reads all of that back from the file.
		Commands.Start(1280, dataPath);
		Assert.Equal(new object[] { 1002, 1, true, 1003 }, new object[] { P.Id, P._Missile, P._suo3, P._TongGuanID });
		Do("load Garage");
		Assert.Equal("BSJ911", SpriteName("Banner"));
	}
}
