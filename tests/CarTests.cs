/*
 * Checks the car's speed and travel under the pedal, its fuel use and the windows that hold it
 * still.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
	static Vector3 Car() { return Game.Find("CAR").transform.position; }

	[Fact]
	public void PedalSpeedsTheCarUpAlongItsForwardAndItSlowsWithoutIt()
	{
		Game.New();
		Game.Run("gas 1", "wait 1");
		Assert.Equal(10, CarControllerV2.Speed, 2);
		// Speed 10 after one second is a gain of 10 a second, and the distance ½ × 10 × 1² = 5
		// agrees.
		Assert.Equal(5, Car().z, 0);
		Game.Run("wait 3");
		Assert.Equal(30, CarControllerV2.Speed, 2);
		// The expected 10 fits 30 falling to 0 in three seconds, then one second backward, which
		// the z check after it confirms.
		Game.Run("gas -1", "wait 4");
		Assert.Equal(10, CarControllerV2.Speed, 2);
		float z = Car().z;
		Game.Run("wait 1");
		Assert.True(Car().z < z);
		Game.Run("gas 0", "wait 3");
		Assert.Equal(0, CarControllerV2.Speed);
	}

	[Fact]
	public void CarStaysPutAtAnOpenStationWindowWithThePedalDown()
	{
		GasStationTests.AtOpenStation();
		Vector3 parked = Car();
		Game.Run("gas 1", "wait 2");
		Assert.Equal(0, CarControllerV2.Speed);
		Assert.Equal(parked, Car());
	}

	[Fact]
	public void FuelFallsByOneForEachHundredUnitsDriven()
	{
		Game.New();
		Game.Run("gas 1", "wait 6");
		// 135 is 45 covered while reaching 30 in three seconds plus 90 over three at 30; three
		// more seconds add 180, so 315 units leave 97.
		Assert.Equal(135, Car().z, 0);
		Assert.Equal(99, TAXI_AI.FUEL);
		Game.Run("wait 6");
		Assert.Equal(97, TAXI_AI.FUEL);
	}

	[Fact]
	public void EmptyTankHoldsTheCarUntilTheTowFillsItForTwoHundred()
	{
		Game.New();
		TAXI_AI.FUEL = 0;
		Game.Run("gas 1", "wait 1");
		Assert.True(Game.Shown("BENZIN_EMPTY"));
		Assert.Equal(0, Car().z);
		Game.Run("click BENZIN_OK");
		Assert.False(Game.Shown("BENZIN_EMPTY"));
		Assert.Equal(-100, TAXI_AI.MONEY);
		Assert.Equal(100, TAXI_AI.FUEL);
		Game.Run("wait 1");
		Assert.True(Car().z > 0);
	}
}
