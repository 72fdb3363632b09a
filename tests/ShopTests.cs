/*
 * Checks the car shop end to end: it shows a closed notice outside its hours, browses cars with
 * class, cost and required level, and buys only when both level and money are enough, saving the
 * choice to PlayerPrefs and charging the cost.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void CarShopSellsOnlyWithTheLevelAndTheMoneyBetweenEightAndTwenty()
	{
		Game.New();
		Game.Run("goto CARSHOP", "wait 1");
		Assert.True(Game.Shown("CARSHOP_WIN_CLOSED"));
		Assert.False(Game.Shown("CARSHOP_WIN"));
		Game.Run("click CARSHOP_WIN_CLOSED_OK");
		Assert.False(Game.Shown("CARSHOP_WIN_CLOSED"));

		// With the hour set to 10, the next visit opens the shop window instead of the closed
		// notice.
		TOD_Sky.HOUR = 10;
		Game.Run("goto HOME", "wait 1", "click RETURN_GAME", "goto CARSHOP", "wait 1");
		Assert.True(Game.Shown("CARSHOP_WIN"));
		Assert.True(Game.Shown("CURRENT_CAR"));
		Assert.Equal("CLASS: ECONOMY", Game.Text("CAR_CLASS"));
		Assert.Equal("COST: 900 $", Game.Text("CAR_COST"));

		Game.Run("click CAR_RIGHT", "wait 0.5");
		Assert.False(Game.Shown("CURRENT_CAR"));
		Assert.True(Game.Shown("CAR2"));
		Assert.Equal("COST: 2500 $", Game.Text("CAR_COST"));
		Assert.Equal("You Need A Level 3!", Game.Text("NEED_LEVEL"));
		// Buying without the required level leaves the current car at 1.
		Game.Run("click BUY_BUTTON1");
		Assert.Equal(1, TAXI_AI.CURRENT_CAR);

		// Level 3 is not enough on its own: 2400 is below the 2500 cost, so the car stays 1. With
		// 3000 the purchase succeeds and leaves 3000 - 2500 = 500.
		TAXI_AI.CURRENT_LEVEL = 3;
		TAXI_AI.MONEY = 2400;
		Game.Run("wait 0.5", "click BUY_BUTTON1");
		Assert.False(Game.Shown("NEED_LEVEL"));
		Assert.Equal(1, TAXI_AI.CURRENT_CAR);

		TAXI_AI.MONEY = 3000;
		Game.Run("wait 0.5", "click BUY_BUTTON1");
		Assert.Equal(2, TAXI_AI.CURRENT_CAR);
		Assert.Equal(2, PlayerPrefs.GetInt("CAR"));
		Assert.Equal(500, TAXI_AI.MONEY);
		Assert.False(Game.Shown("CARSHOP_WIN"));
	}

	[Fact]
	public void CarShopBrowsesNineCarsAndQuits()
	{
		Game.New();
		TOD_Sky.HOUR = 10;
		Game.Run("goto CARSHOP", "wait 1");
		// Nine steps right land on the elite car at 35000, and one step left returns to the
		// business class.
		for (int i = 0; i < 9; i++) Game.Run("click CAR_RIGHT");
		Game.Run("wait 0.5");
		Assert.Equal("CLASS: ELITE", Game.Text("CAR_CLASS"));
		Assert.Equal("COST: 35000 $", Game.Text("CAR_COST"));
		Assert.Equal("You Need A Level 20!", Game.Text("NEED_LEVEL"));
		Game.Run("click CAR_LEFT", "wait 0.5");
		Assert.Equal("CLASS: BUISNESS", Game.Text("CAR_CLASS"));
		Game.Run("click QUIT_BUTTON1");
		Assert.False(Game.Shown("CARSHOP_WIN"));
		Assert.False(Game.Shown("CAR8"));
		Assert.True(Game.Shown("MOBILE_GUI"));
	}
}
