/*
 * Covers the taxi company at TAXI_SERVICE: buying it, hiring drivers, the nightly payment, the win
 * by daily income and the ranking board. Tests set TAXI_AI and TOD_Sky fields directly to reach a
 * state, then drive the windows with goto and click.
 */
using UnityEngine;
using Xunit;

public class CompanyTests
{
	// Asks for drivers until the search window opens; one search in five finds the office closed.
	static bool Find()
	{
		bool closedSeen = false;
		for (Game.Run("click BUTTON_FIND"); !Game.Shown("TAXI_WIN_FIND"); Game.Run("click BUTTON_FIND"))
		{
			Assert.True(Game.Shown("TAXI_WIN_FIND_CLOSED"));
			closedSeen = true;
			Game.Run("click TAXI_WIN_FIND_CLOSED_BACK");
			Assert.True(Game.Shown("TAXI_WIN"));
		}
		Game.Run("wait 0.5");
		return closedSeen;
	}

	[Fact]
	public void CompanyIsBoughtForFiveThousandThenHiresDriversAndShowsItsStatistics()
	{
		Game.New();
		Game.Run("goto TAXI_SERVICE", "wait 1");
		// With the new game's hundred dollars and level 1 only the window of requirements opens;
		// with 7300 and level 5 the buy window opens, and buying takes 5000, leaving 2300 and
		// saving TAXI_BUYED.
		Assert.True(Game.Shown("TAXI_WIN_CLOSED_NEED"));
		Game.Run("click TAXI_WIN_CLOSED_NEED_QUIT");
		Assert.False(Game.Shown("TAXI_WIN_CLOSED_NEED"));

		TAXI_AI.MONEY = 7300;
		TAXI_AI.CURRENT_LEVEL = 5;
		// Driving to DIRTS first leaves TAXI_SERVICE, so arriving there again opens its window
		// afresh.
		Game.Run("goto DIRTS", "goto TAXI_SERVICE", "wait 1");
		Assert.True(Game.Shown("TAXI_WIN_CLOSED"));
		Game.Run("click TAXI_WIN_CLOSED_BUY");
		Assert.Equal(2300, TAXI_AI.MONEY);
		Assert.Equal(1, PlayerPrefs.GetInt("TAXI_BUYED"));
		Assert.False(Game.Shown("TAXI_WIN_CLOSED"));

		Game.Run("goto DIRTS", "goto TAXI_SERVICE", "wait 1");
		Assert.True(Game.Shown("TAXI_WIN"));
		// With seed 0 the loop repeats searches until one has met the closed office, so both
		// outcomes run; the Find after it must end in an open search window.
		Random.InitState(0);
		bool closedSeen = false;
		while (!closedSeen) { closedSeen = Find(); Game.Run("click BUTTON_FIND_BACK"); }
		Find();
		Assert.True(Game.Shown("FACE1"));
		Assert.Equal(0.8f, Game.TextColour("HIRE_TEXT").a);
		// Of three hire clicks on faces one to three, two take effect: HIRED ends at 2 and 1300 of
		// the 2300 is spent, while FACE3's hire text shows the greyed 0.3 alpha against FACE1's
		// 0.8.
		Game.Run("click HIRE_TEXT", "click BUTTON_RIGHT", "click HIRE_TEXT", "click BUTTON_RIGHT", "click HIRE_TEXT", "wait 0.5");
		Assert.True(Game.Shown("FACE3"));
		Assert.False(Game.Shown("FACE1"));
		Assert.Equal(0.3f, Game.TextColour("HIRE_TEXT").a);
		Assert.Equal(55, TAXI_AI.TAKSIST_BABLO);
		Assert.Equal(2, TAXI_AI.HIRED);
		Assert.Equal(1000, TAXI_AI.MONEY);
		Game.Run("click BUTTON_LEFT", "wait 0.5");
		Assert.True(Game.Shown("BUYED_ICON"));

		Game.Run("click BUTTON_FIND_BACK", "click BUTTON_STATISTIC", "wait 0.5");
		Assert.True(Game.Shown("TAXI_STAT_WIN"));
		Assert.Equal("275 $", Game.Text("TAXI_STAT_TOT_TEXT"));
		Assert.Equal("2 is 15", Game.Text("TAXI_STAT_HIRED_TEXT"));
		Assert.Equal("5 is 5", Game.Text("TAXI_STAT_POS_TEXT"));
		Game.Run("click TAXI_STAT_QUIT", "click BUTTON_QUIT");
		Assert.False(Game.Shown("TAXI_WIN"));
		Assert.Equal(-1, TAXI_SERVICE.in_service);
	}

	[Fact]
	public void DriversArePaidOnceAtElevenPm()
	{
		Game.New();
		TAXI_AI.TAXI_BUYED = 1;
		TAXI_AI.TAKSIST_BABLO = 25;
		// From 22.99 the clock passes 23 within the two seconds; ten more seconds bring no second
		// payment and the window closes.
		TOD_Sky.HOUR = 22.99f;
		Game.Run("wait 2");
		Assert.True(Game.Shown("NEW_OPLATA"));
		Assert.Equal("+ 25 $", Game.Text("NEW_OPLATA_TEXT"));
		Assert.Equal(125, TAXI_AI.MONEY);
		Game.Run("wait 10");
		Assert.Equal(125, TAXI_AI.MONEY);
		Assert.False(Game.Shown("NEW_OPLATA"));
	}

	[Fact]
	public void DailyIncomePastTwentyThreeHundredWinsTheGameOnceTheCarLeavesTheCompany()
	{
		Game.New();
		TAXI_AI.TAXI_BUYED = 1;
		TAXI_AI.MONEY = 50000;
		Game.Run("goto TAXI_SERVICE", "wait 1");
		Find();
		// Fourteen right clicks from driver 1 reach driver 15; hiring 15, 14 and 13 gives 2220 a
		// day, and adding 12 gives 2780, the first total past 2300.
		for (int i = 1; i < 15; i++) Game.Run("click BUTTON_RIGHT");
		Game.Run("click HIRE_TEXT", "click BUTTON_LEFT", "click HIRE_TEXT", "click BUTTON_LEFT", "click HIRE_TEXT", "wait 1");
		Assert.Equal(2220, TAXI_AI.ALL_BABLO);
		Game.Run("click BUTTON_LEFT", "click HIRE_TEXT", "wait 1");
		Assert.Equal(2780, TAXI_AI.ALL_BABLO);
		Assert.False(Game.Shown("GAME_WIN_WIN"));
		// The win window waits until the car has left the company and reached DIRTS.
		Game.Run("click BUTTON_FIND_BACK", "click BUTTON_QUIT", "wait 1");
		Assert.False(Game.Shown("GAME_WIN_WIN"));
		Game.Run("goto DIRTS", "wait 1");
		Assert.True(Game.Shown("GAME_WIN_WIN"));
		Assert.Contains("sound LEVEL_UP", Game.Said);
		Assert.Equal(2, PlayerPrefs.GetInt("WIN"));
		Game.Run("click WIN_GAME_OK", "wait 1");
		Assert.False(Game.Shown("GAME_WIN_WIN"));
	}

	[Fact]
	public void StatsBoardRanksThePlayerByDailyIncome()
	{
		Game.New();
		TAXI_AI.ALL_BABLO = 4500;
		Game.Run("goto STAT_SERVICE", "wait 1");
		Assert.True(Game.Shown("STAT_WIN"));
		Assert.Equal("4500$/24H", Game.Text("YOUR_TAXI_TEXT"));
		Assert.Equal(0.36f, Game.Find("TAXI_1_NAME").transform.localPosition.y);
		Assert.Equal(0.22f, Game.Find("TAXI_5_NAME").transform.localPosition.y);
		Assert.Equal(0.08f, Game.Find("TAXI_2_NAME").transform.localPosition.y);
		Assert.Equal(-0.21f, Game.Find("TAXI_4_NAME").transform.localPosition.y);
		// While the board is open the pedal leaves the car at rest; closing the board frees it.
		Game.Run("gas 1", "wait 1");
		Assert.Equal(0, CarControllerV2.Speed);
		Game.Run("click STAT_QUIT_BUTTON", "wait 1");
		Assert.False(Game.Shown("STAT_WIN"));
		Assert.True(CarControllerV2.Speed > 0);
	}
}
