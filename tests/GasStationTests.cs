using UnityEngine;
using Xunit;

public class GasStationTests
{
	[Fact]
	public void StationOpensWhenTheCarStopsAndFillTakesThePriceShown()
	{
		Game.New();
		TAXI_AI.FUEL = 50;
		Random.InitState(1);
		Game.Run("goto ZAPRAVKA", "wait 1");
		Assert.True(Game.Shown("ZAPRAVKIA_WIN"));
		int price = int.Parse(Game.Text("OIL_CONSTT").Split(' ')[3]);
		Assert.InRange(price, 10, 24);
		Game.Run("click ZAPRAVKIA_FILL");
		Assert.Equal(100 - price, TAXI_AI.MONEY);
		Assert.Equal(60, TAXI_AI.FUEL);
	}
}
