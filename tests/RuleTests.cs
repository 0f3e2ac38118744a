/*
 * Checks the save defaults and how the save is read back, the limit on the wheel angle, the nitro
 * boost, missiles hitting the car ahead, and the end of a race at its length.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules of the save, the wheels, nitro, missiles and the race's end.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void NoFileGivesANewGameAndASaveIsReadByANewManagerAndByPlayer()
	{
		// No save file exists yet, so the reads below get the defaults.
		Assert.False(File.Exists(Path.Combine(dataPath, "GameData.xml")));
		GameData fresh = Saved();
		Assert.Equal(new object[] { 1001, 1005, true, 1001, false, 0 },
			new object[] { fresh._id, fresh.CarMax, fresh.Limit_button, fresh._GuankaID, fresh.found, fresh.Missile });
		Assert.Equal(1001, P.Id);

		// The player's manager writes the file, and a new manager reads the change back.
		GameDataManager manager = P.GetComponent<GameDataManager>();
		manager.gameData._id = 1003;
		manager.gameData.Nitrogen = 4;
		manager.gameData.Carlock_three = true;
		manager.Save();
		Assert.Equal(4, Saved().Nitrogen);

		// After a restart the player reads the saved id, nitro count and lock.
		Commands.Start(1280, dataPath);
		Assert.Equal(new object[] { 1003, 4, true }, new object[] { P.Id, P._Nitrogen, P.pCarlock_three });
	}

	[Fact]
	public void TheWheelAngleIsKeptWithinItsMaximum()
	{
		Do("load 1001", "touch 10", "wait 1");
		// RaceUI adds 5 a frame without limit; each physics step brings it back to 30.
		Assert.InRange(Get<CarWheel>("Wheel_FL")._currentWheelAngle, 30, 35);
		// The steering over 1 second turns the heading to between 30 and 60 degrees.
		Assert.InRange(Obj("PlayerCar").transform.rotation.eulerAngles.y, 30, 60);
	}

	[Fact]
	public void NitroIsCountedAndSavedAndItsBoostEnds()
	{
		// This sets 2 nitro before the race. Using one leaves 1, counts 1 use and saves 1.
		P.SetItemNum(2, 2);
		Do("load 1001", "wait 2", "click Button_No2");
		Assert.Equal("1", Text("Label_No2Num"));
		Assert.Equal(1, Get<RaceCount>("TrackManager").UseNo2Count);
		Assert.Equal(1, Saved().Nitrogen);
		// During the boost the top speed is 60.
		Do("wait 1");
		Car car = Get<Car>("PlayerCar");
		Assert.Equal(60, car._maxSpeed);
		Assert.True(car._currentSpeed > 40);
		// 3.5 seconds after use the boost has ended, and the speed has fallen back to 40.
		Do("wait 2.5");
		Assert.Equal(40, car._maxSpeed);
		Assert.Equal(40, car._currentSpeed);
	}

	[Fact]
	public void AMissileIsCountedAndCrashesTheCarAheadWhichIsRepaired2sLater()
	{
		// The hit car slows to 5 or below with negative acceleration. The explosion shows and the
		// player's audio plays.
		P.SetItemNum(1, 1);
		Do("load 1001", "wait 0.5", "click Button_Socket");
		Assert.Equal("0", Text("Label_SocketNum"));
		Assert.Equal(1, Get<RaceCount>("TrackManager").UseMissileCount);
		Assert.Equal(0, Saved().Missile);
		Car rival = Get<Car>("RivalCar");
		Assert.True(rival._isCrashed);
		Assert.True(rival._currentSpeed <= 5 && rival._acceleration < 0);
		Assert.True(Obj("ExplosionBig(Clone)").activeSelf);
		Assert.True(Get<AudioSource>("PlayerCar").isPlaying);
		// 2 seconds later the rival is repaired, with acceleration 0.3. After another second the
		// explosion object has gone.
		Do("wait 2");
		Assert.False(rival._isCrashed);
		Assert.Equal(0.3f, rival._acceleration);
		Do("wait 1");
		Assert.Empty(System.Array.FindAll(Engine.AllObjects(), go => go.name == "ExplosionBig(Clone)"));
		// Now the player is ahead of the rival: nothing is ahead to hit.
		Do("wait 10");
		Get<SocketUI>("Button_Socket").AddSocket(1);
		Do("click Button_Socket");
		Assert.False(rival._isCrashed);
	}

	[Fact]
	public void TheFirstCarOverTheRaceLengthEndsTheRace()
	{
		// The player covers the race length first, after 13 seconds, so the win panel shows and
		// the AI takes over the player's car.
		Do("load 1001", "wait 16");
		Assert.True(Obj("Panel_Win").activeSelf);
		Assert.Equal(new[] { "0", "13", "0", "0" },
			new[] { Text("Label_Minute"), Text("Label_Second"), Text("Label_MissileCount"), Text("Label_No2Count") });
		Assert.NotNull(Get<CarAI>("PlayerCar"));
		Assert.False(Obj("Panel_Lose").activeSelf);

		// With full tilt the player is slowed and loses race 1002.
		Do("load 1002", "tilt 1", "wait 20");
		Assert.True(Obj("Panel_Lose").activeSelf);
		Assert.False(Obj("Panel_Win").activeSelf);
	}
}
