/*
 * Tests the gas station window reached by stopping at ZAPRAVKA, whose opening and fuel price
 * depend on the random seed.
 */
using UnityEngine;
using Xunit;

public class GasStationTests
{
	// A new game with half a tank, stopped at the station on a day it is open.
	internal static void AtOpenStation()
	{
		Game.New();
		TAXI_AI.FUEL = 50;
		// Seed 1 gives a day when the station is open.
		Random.InitState(1);
		Game.Run("goto ZAPRAVKA", "wait 1");
		Assert.True(Game.Shown("ZAPRAVKIA_WIN"));
	}

	[Fact]
	public void StationOpensWhenTheCarStopsAndFillTakesThePriceShown()
	{
		AtOpenStation();
		// The price is the fourth word of the price text; one fill pays it and adds 10 fuel, 50 to
		// 60.
		int price = int.Parse(Game.Text("OIL_CONSTT").Split(' ')[3]);
		Assert.InRange(price, 10, 24);
		Game.Run("click ZAPRAVKIA_FILL");
		Assert.Equal(100 - price, TAXI_AI.MONEY);
		Assert.Equal(60, TAXI_AI.FUEL);
	}

	[Fact]
	public void FillIsGreyAndDoesNothingWhenPoorOrFullAndQuitLetsTheCarGo()
	{
		AtOpenStation();
		TAXI_AI.MONEY = 5;
		Game.Run("click ZAPRAVKIA_FILL", "wait 0.1");
		// The fill text's alpha shows whether a fill is possible: 0.3 with too little money or a
		// full tank, 0.9 otherwise.
		Assert.Equal(0.3f, Game.TextColour("ZAPRAVKA_FILL_TEXT").a);
		Assert.Equal(50, TAXI_AI.FUEL);
		TAXI_AI.MONEY = 100;
		Game.Run("wait 0.1");
		Assert.Equal(0.9f, Game.TextColour("ZAPRAVKA_FILL_TEXT").a);
		TAXI_AI.FUEL = 100;
		Game.Run("click ZAPRAVKIA_FILL", "wait 0.1");
		Assert.Equal(0.3f, Game.TextColour("ZAPRAVKA_FILL_TEXT").a);
		Assert.Equal(100, TAXI_AI.MONEY);
		Game.Run("click ZAPRAVKIA_QUIT", "gas 1", "wait 1");
		Assert.False(Game.Shown("ZAPRAVKIA_WIN"));
		Assert.True(CarControllerV2.Speed > 0);
	}

	[Fact]
	public void ClosedStationShowsItsWindowUntilOkAndNotAgainBeforeTheCarLeaves()
	{
		int seed = 0;
		do
		{
			Game.New();
			TAXI_AI.FUEL = 50;
			// Tries seeds 0, 1, 2 and on, each in a new game, until one finds the station closed.
			Random.InitState(seed++);
			Game.Run("goto ZAPRAVKA", "wait 1");
		}
		while (!Game.Shown("ZAPRAVKA_WIN_CLOSED"));
		Assert.False(Game.Shown("ZAPRAVKIA_WIN"));
		Game.Run("click ZAPRAVKA_WIN_CLOSED_OK", "wait 1");
		Assert.False(Game.Shown("ZAPRAVKA_WIN_CLOSED"));
		Assert.True(Game.Shown("MOBILE_GUI"));
	}
}
