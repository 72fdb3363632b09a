/*
 * Follows a taxi fare from the passenger's arrival through pickup and delivery, the time bonus, an
 * escape, and the thief with his police ending. Each test gets its passenger from Passenger, which
 * restarts the game under successive seeds until the wanted kind arrives, then moves the car with
 * goto to the passenger, TARGET or the police.
 */
using UnityEngine;
using Xunit;

public class PassengerTests
{
	// A new game with taxi mode on, run until TAXI_AI sends a passenger: the thief (PASSENEGRS10) or another.
	static string Passenger(bool thief)
	{
		for (int seed = 0; ; seed++)
		{
			Game.New();
			Game.Run("click TaxiMode");
			// The seed is set once taxi mode is on, so one seed brings the same passenger each
			// run.
			Random.InitState(seed);
			while (!Game.Said.Exists(line => line.StartsWith("created PASSENEGRS"))) Game.Run("wait 0.5");
			// Substring(8) drops "created " from the line, so "created PASSENEGRS10(Clone)" gives
			// "PASSENEGRS10(Clone)"; the check after it returns only a passenger whose thief match
			// equals the argument.
			string name = Game.Said.Find(line => line.StartsWith("created PASSENEGRS")).Substring(8);
			if (name == "PASSENEGRS10(Clone)" == thief) return name;
		}
	}

	[Fact]
	public void FareFromTheSmsToThePaidWindow()
	{
		string name = Passenger(false);
		Assert.True(TaxiMode.taxi_Control);
		Assert.Contains("sound SMS", Game.Said);
		Assert.True(Game.Shown("NEW_CLIENT_MESSAGE"));
		Game.Run("goto " + name, "wait 1");
		Assert.True(Game.Shown("STATUS_CLIENT"));
		Assert.Equal(1, TAXI_AI.TIME_BONUS_ACTIVE);
		Assert.InRange(TAXI_AI.CLIENT_STATUS_MONEY, 0, 99);
		Game.Run("goto TARGET", "wait 1");
		Assert.Contains("destroyed " + name, Game.Said);
		Assert.True(Game.Shown("TAXI_COMPLETE"));
		Assert.InRange(int.Parse(Game.Text("ROAD_COST").Split(' ')[0]), 200, 299);
		int xp = int.Parse(Game.Text("XP_COST").Split(' ')[0]);
		int total = int.Parse(Game.Text("TOTAL_COST").Split(' ')[0]);
		// The whole total is added to the starting hundred dollars, and the XP shown becomes the
		// progress.
		Assert.Equal(100 + total, TAXI_AI.MONEY);
		Assert.Equal(xp, TAXI_AI.CURRENT_PROGRESS);
		Game.Run("click TAXI_COMPLETE_OK");
		Assert.False(Game.Shown("TAXI_COMPLETE"));
		Assert.False(TaxiMode.taxi_Control);
	}

	[Fact]
	public void ProgressPastNinetyNineRaisesTheLevel()
	{
		Game.Run("goto " + Passenger(false), "wait 1");
		// Progress 90 plus the fare's XP passes 99, so the level rises to 2 and progress restarts
		// at 0.
		TAXI_AI.CURRENT_PROGRESS = 90;
		Game.Run("goto TARGET", "wait 1");
		Assert.Equal(2, TAXI_AI.CURRENT_LEVEL);
		Assert.Equal(0, TAXI_AI.CURRENT_PROGRESS);
	}

	[Fact]
	public void ClientNotPickedUpInAMinuteEscapes()
	{
		string name = Passenger(false);
		Game.Run("wait 61");
		Assert.Contains("destroyed " + name, Game.Said);
		Assert.Contains("sound ESCPAE", Game.Said);
		Assert.True(Game.Shown("CLIENT_ESCAPE"));
		Game.Run("click CLIENT_ESCAPE_OK");
		Assert.False(Game.Shown("CLIENT_ESCAPE"));
		Assert.Equal(0, TAXI_AI.CLIENT_ESC);
		Assert.Equal(1, TAXI_AI.COMPLETE_TAXI);
	}

	[Fact]
	public void TimeBonusRunsOutAfterAHundredSeconds()
	{
		Game.Run("goto " + Passenger(false), "wait 50.5");
		// 50 after 50.5 s and 0 after 100.5 s fit a bonus falling one a second from a hundred.
		Assert.Equal(50, TAXI_AI.TIME_BONUS_SCORE);
		Game.Run("wait 50");
		Assert.Equal(0, TAXI_AI.TIME_BONUS_SCORE);
		Assert.Equal(0, TAXI_AI.TIME_BONUS_ACTIVE);
		Assert.False(Game.Shown("TIME_BONUS_OBJ"));
	}

	[Fact]
	public void ThiefCaughtAtThePolicePaysThreeHundred()
	{
		Game.Run("goto " + Passenger(true), "wait 1");
		Assert.Equal(1, TAXI_AI.THIEF_MODE);
		Assert.True(Game.Shown("THIEF_WINDOW"));
		Assert.Contains("created POLICE_PREFAB(Clone)", Game.Said);
		Game.Run("click THIED_WINDOW_OK", "goto POLICE_PREFAB(Clone)", "wait 1");
		Assert.True(Game.Shown("THIEF_WIN"));
		Game.Run("click THIEF_WIN_OK", "wait 1");
		// Catching the thief adds 300 to the starting 100.
		Assert.Equal(400, TAXI_AI.MONEY);
		Assert.Contains("destroyed PASSENEGRS10(Clone)", Game.Said);
		Assert.Contains("destroyed POLICE_PREFAB(Clone)", Game.Said);
	}

	[Fact]
	public void ThiefLostAfterNinetySecondsCostsHisMoney()
	{
		Game.Run("goto " + Passenger(true), "wait 1", "click THIED_WINDOW_OK", "wait 90");
		Assert.True(Game.Shown("THIEF_DONE_WIN"));
		Assert.Equal("-" + TAXI_AI.THIEF_MONEY + " $", Game.Text("THIEF_TEXT"));
		int lost = TAXI_AI.THIEF_MONEY;
		Game.Run("click THIEF_DONE_OK");
		Assert.Equal(100 - lost, TAXI_AI.MONEY);
		Assert.Equal(0, TAXI_AI.THIEF_MODE);
	}
}
