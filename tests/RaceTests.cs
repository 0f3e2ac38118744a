/*
 * Races levels 1001, 1002 and the tutorial level 1000 with commands, then checks the car's speed,
 * position and steering, the speed lines, the item prompts, hints, race end and the tutorial
 * steps. Tilt and touch drive the steering, and show activates an object to start its step.
 */
using UnityEngine;
using Xunit;

/// <summary>Driving, speed lines, nitro and missiles, race end, hints, car controls, tutorial.</summary>
public class RaceTests : GameTest
{
	[Fact]
	public void TheCarSpeedsUpSitsOnTheTrackAndSteersByTouchOrTilt()
	{
		// After 2 seconds the car is at its top speed of 40. The label reads 120 and the bar reads
		// 0.9.
		Do("load 1001", "wait 2");
		Car car = Get<Car>("PlayerCar");
		Assert.Equal(40, car._currentSpeed);
		Assert.Equal("120", Text("Label_Speed"));
		Assert.Equal(0.9f, Get<UISprite>("Speed_Bar").fillAmount);
		Assert.Equal(1000, Get<CarWheel>("Wheel_BL")._currentWheelRollSpeed);
		// The car is lifted to y 3, and one tenth of a second later it is back on the track at y
		// 0.6.
		car.transform.position = new Vector3(0, 3, car.transform.position.z);
		Do("wait 0.1");
		Assert.Equal(0.6f, car.transform.position.y, 3);

		// Tilt sets the angle; above half speed the turn costs speed and the heading follows.
		Do("tilt 0.4", "wait 0.5");
		// A tilt of 0.4 gives a wheel angle of 10.
		Assert.Equal(10, Get<CarWheel>("Wheel_FL")._currentWheelAngle, 3);
		Assert.True(car._currentSpeed < 40);
		Assert.InRange(car.transform.rotation.eulerAngles.y, 1, 90);
		// A held finger adds 1 a frame to the angle the tilt left, where tilt 0 would set 0.
		Do("tilt 0", "touch 2", "wait 0.1");
		Assert.Equal(15, Get<CarWheel>("Wheel_FL")._currentWheelAngle, 3);
	}

	[Fact]
	public void SpeedLinesFadeInAboveNinetyPercentAndOffBelow()
	{
		// After 2.5 seconds the speed is above 90%, and the lines have faded to alpha 0.1.
		Do("load 1001", "wait 2.5");
		Assert.True(Obj("SpeedLine").activeSelf);
		Assert.Equal(0.1f, Get<Renderer>("SpeedLine").material.GetColor("_TintColor").a, 3);
		// A full tilt costs enough speed to switch the lines off and clear their alpha.
		Do("tilt 1", "wait 1");
		Assert.False(Obj("SpeedLine").activeSelf);
		Assert.Equal(0, Get<Renderer>("SpeedLine").material.GetColor("_TintColor").a);
	}

	[Fact]
	public void WithNoneLeftThePromptOpensAndPausesExceptInTheTutorial()
	{
		// A new save holds no items, so each button opens its own prompt, with its own picture and
		// buy button, and pauses time.
		Do("load 1001", "click Button_No2");
		Assert.Equal(0, Y("Panel_Item"));
		Assert.Equal("tishi_danqi", SpriteName("Picture_Item"));
		Assert.True(Shown("Button_BuyDanQi") && !Shown("Button_BuyDaoDan"));
		Assert.Equal(0, Time.timeScale);
		Do("click Button_CloseItem", "click Button_Socket");
		Assert.Equal("tishi_daodan", SpriteName("Picture_Item"));
		Assert.True(Shown("Button_BuyDaoDan") && !Shown("Button_BuyDanQi"));
		Assert.Equal(0, Time.timeScale);

		// In the tutorial level 1000 neither button opens the prompt or pauses time.
		Do("click Button_CloseItem", "load 1000", "click Button_No2", "click Button_Socket");
		Assert.Equal(-2000, Y("Panel_Item"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ReturningToTheHallUnlocksTheNextLevelOrEndsTheTutorial()
	{
		Do("load 1001", "show Panel_Win");
		// The music is stopped first, so the check shows that returning to the hall restarts it.
		P._Music.Stop();
		Do("click Button_WinReturnHall");
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(Saved()._suo3 && Saved()._guanka2);
		Assert.True(P._Music.isPlaying);

		Do("load 1000", "show Panel_Lose");
		P._Music.Stop();
		// Time is paused by hand to show that the lose return sets timeScale back to 1 and sets
		// found.
		Time.timeScale = 0;
		Do("click Button_LoseReturnHall");
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(Saved().found);
		Assert.True(P._Music.isPlaying);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HintsRestartTheirTweensAndTheNitroLabelShowsANumber()
	{
		// One second after the hint starts, it reads GO, is half faded and is back at scale 1.
		Do("load 1001", "click Button_Hint", "wait 1");
		Assert.Equal("GO", Text("Label_Hint"));
		Assert.Equal(0.5f, Get<UILabel>("Label_Hint").alpha, 1);
		Assert.Equal(1, Obj("Label_Hint").transform.localScale.x);
		// A second click restarts the tween from full alpha and a scale above 1.5.
		Do("click Button_Hint");
		Assert.True(Get<UILabel>("Label_Hint").alpha > 0.9f);
		Assert.True(Obj("Label_Hint").transform.localScale.x > 1.5f);
		// Kind 2 is the kind the nitro tests use, and the label shows the count that was set.
		P.SetItemNum(2, 3);
		Do("click Button_ShowNo");
		Assert.Equal("3", Text("Label_No"));
	}

	[Fact]
	public void StopCarTurnsTheAccelerationRoundAndTheAIDrivesOn()
	{
		// Each press of StopCar flips the acceleration between -0.5 and 0.5.
		Do("load 1001", "click Button_StopCar");
		Car car = Get<Car>("PlayerCar");
		Assert.Equal(-0.5f, car._acceleration);
		Do("click Button_StopCar");
		Assert.Equal(0.5f, car._acceleration);
		// Switching to the AI adds a CarAI and turns off the car's effects.
		Do("click Button_ChangeToAI");
		Assert.NotNull(car.GetComponent<CarAI>());
		Assert.False(car.GetComponent<CarEffects>().enabled);

		CarWheel rivalWheel = Obj("RivalCar").transform.FindChild("Wheel_FL").GetComponent<CarWheel>();
		rivalWheel._currentWheelAngle = 20;
		// The rival's wheel angle is back to 0 within a single 0.02-second step.
		Do("wait 0.02");
		Assert.Equal(0, rivalWheel._currentWheelAngle);
	}

	[Fact]
	public void TheTutorialStepsTurnTheButtonsAndGiveItems()
	{
		// Showing the finger pauses time, yet a second later the finger has reached (100, -100,
		// 0).
		Do("load 1000", "show TeachFinger", "wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Do("wait 1");
		Assert.Equal(new Vector3(100, -100, 0).ToString(), Obj("TeachFinger").transform.localPosition.ToString());

		// Each tutorial step grants one of its item and enables only its own button.
		Do("show TeachNo2UI");
		Assert.Equal("1", Text("Label_No2Num"));
		Assert.False(Get<UIButton>("Button_Socket").enabled);
		Do("show TeachSocketUI");
		Assert.True(Get<UIButton>("Button_Socket").enabled);
		Assert.False(Get<UIButton>("Button_No2").enabled);
		Assert.Equal("1", Text("Label_SocketNum"));
		// Using nitro in the tutorial leaves the count at 1.
		Do("click Button_No2");
		Assert.Equal("1", Text("Label_No2Num"));
		Do("show TeachOver");
		Assert.False(Get<UIButton>("Button_Socket").enabled || Get<UIButton>("Button_No2").enabled);
	}
}
