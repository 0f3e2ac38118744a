/*
 * Checks that the race buttons grant items for free, that car 1002 shows its grade in stars, and
 * that the paid big pack gives 10 of each item and unlocks four cars.
 */
using UnityEngine;
using Xunit;

/// <summary>The race's free item buttons, a car's grade stars and what the paid big pack grants.</summary>
public class GrantAndGradeTests : GameTest
{
	[Fact]
	public void TheNitroButtonGivesTwoNitroAndTheMissileButtonOneMissile()
	{
		// No payment is switched on here: Button_BuyNo2 adds 2 nitro, and Button_BuySocket adds 1
		// missile.
		Do("load 1001", "click Button_BuyNo2");
		Assert.Equal(new[] { 2, 0 }, new[] { Saved().Nitrogen, Saved().Missile });
		Do("click Button_BuySocket");
		Assert.Equal(new[] { 2, 1 }, new[] { Saved().Nitrogen, Saved().Missile });
	}

	[Fact]
	public void Car1002OpensWithTwoStarsAsItsGradeSays()
	{
		Restart(d => d._id = 1002);
		Do("load Garage");
		Assert.True(Shown("Star_2"));
		Assert.False(Shown("Star_3"));
	}

	[Fact]
	public void ThePaidBigPackUnlocksCars1002To1005()
	{
		// Payment is on before Button_FetchGift, so the big pack is granted at once.
		AndroidActivity.SetPaidForTest(true);
		Do("load Garage", "click Button_FetchGift");
		GameData saved = Saved();
		Assert.Equal(new object[] { 10, 10, true, true, true, true, true },
			new object[] { saved.Missile, saved.Nitrogen, saved._Jishu, saved.Carlock_two, saved.Carlock_three, saved.Carlock_four, saved.Carlock_five });
		Assert.Equal(new[] { "10", "10" }, new[] { Text("Label_DanQi"), Text("Label_DaoDan") });
		Assert.False(Shown("Lock") || Shown("Button_JiShuLibao") || Shown("Button_XinShouLibao"));
	}
}
