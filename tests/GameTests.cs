/*
 * Checks a new game's starting values, saving and loading at HOME, the engine start, the HUD, the
 * menu settings and the Russian scene. Game.New erases saved data and marks the first-run window
 * as seen, while Game.Start keeps saved data, which the save test needs for its second run.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void NewGameStartsWithAHundredDollarsAndTheFirstRunWindow()
	{
		// Erasing the data without Game.New leaves START unset, so FIRTS shows and the HUD stays
		// hidden until FIRTS_OKAY.
		PlayerPrefs.DeleteAll();
		Game.Start();
		Assert.Equal(100, TAXI_AI.MONEY);
		Assert.Equal(100, TAXI_AI.FUEL);
		Assert.Equal(1, TAXI_AI.CURRENT_CAR);
		Assert.Equal(1, TAXI_AI.CURRENT_LEVEL);
		// The clock starts at 7, and the second waited in Game.Start moves it on a little, hence
		// the range.
		Assert.InRange(TOD_Sky.HOUR, 7, 7.1f);
		Assert.True(Game.Shown("FIRTS"));
		Assert.False(Game.Shown("MOBILE_GUI"));
		Game.Run("click FIRTS_OKAY");
		Assert.False(Game.Shown("FIRTS"));
		Assert.True(Game.Shown("MOBILE_GUI"));
		Assert.Equal(1, PlayerPrefs.GetInt("START"));
	}

	[Fact]
	public void HomeSavesTheGameAndTheNextRunContinuesIt()
	{
		Game.New();
		// With COMPLETE_TAXI at 0 the home window stays shut; set to 1, it opens within the next
		// second.
		TAXI_AI.COMPLETE_TAXI = 0;
		Game.Run("goto HOME", "wait 1");
		Assert.False(Game.Shown("HOME_WIN"));
		TAXI_AI.COMPLETE_TAXI = 1;
		TAXI_AI.MONEY = 777;
		TAXI_AI.FUEL = 55;
		TAXI_AI.CURRENT_CAR = 3;
		TAXI_AI.CURRENT_LEVEL = 4;
		TAXI_AI.CURRENT_PROGRESS = 40;
		TOD_Sky.HOUR = 15;
		Game.Run("wait 1");
		Assert.True(Game.Shown("HOME_WIN"));
		Game.Run("click SAVE_GAME");
		Assert.True(Game.Shown("GAME_SAVED_WIN"));
		Assert.False(Game.Shown("HOME_WIN"));
		Game.Run("click GAME_SAVED_OK");
		Assert.False(Game.Shown("GAME_SAVED_WIN"));
		Game.Run("click RETURN_GAME");
		Assert.False(Game.Shown("HOME_WIN"));

		// Game.Start keeps the saved prefs, so this second run must bring back each value set
		// before SAVE_GAME, and FIRTS stays hidden because START was saved.
		Game.Start();
		Assert.Equal(777, TAXI_AI.MONEY);
		Assert.Equal(55, TAXI_AI.FUEL);
		Assert.Equal(3, TAXI_AI.CURRENT_CAR);
		Assert.Equal(4, TAXI_AI.CURRENT_LEVEL);
		Assert.Equal(40, TAXI_AI.CURRENT_PROGRESS);
		Assert.InRange(TOD_Sky.HOUR, 15, 15.1f);
		Assert.False(Game.Shown("FIRTS"));
	}

	[Fact]
	public void FirstPedalPressStartsTheEngineThenControlsUnlock()
	{
		Game.New();
		Assert.True(CarControllerV2.canControls);
		// The first press plays the engine clip while canControls stays true; a second later it is
		// false.
		Game.Run("gas 1", "wait 0.1");
		Assert.Contains("sound ENGINE", Game.Said);
		Assert.True(CarControllerV2.canControls);
		Game.Run("wait 1");
		Assert.False(CarControllerV2.canControls);
	}

	[Fact]
	public void HudShowsMoneyFuelHourAndLevelInTheirColours()
	{
		Game.New();
		Assert.Equal("100 $", Game.Text("MONEYS"));
		Assert.Equal(new Color(0, 255, 0, 245), Game.TextColour("MONEYS"));
		Assert.Equal("100 %", Game.Text("FUEL_TEXT"));
		Assert.Equal(new Color(0, 255, 0, 0.9f), Game.TextColour("FUEL_TEXT"));
		Assert.Equal("7 AM", Game.Text("TIME"));
		Assert.True(Game.Shown("LEVEL_"));
		Assert.Equal("LEVEL: 1", Game.Text("LEVEL_TEXT"));
		Assert.True(Game.Shown("AMBIENT_DAY"));

		TAXI_AI.MONEY = 0;
		TAXI_AI.FUEL = 40;
		TOD_Sky.HOUR = 20;
		Game.Run("wait 8");
		Assert.Equal(new Color(200, 0, 0, 245), Game.TextColour("MONEYS"));
		Assert.Equal("40 %", Game.Text("FUEL_TEXT"));
		Assert.Equal(new Color(255, 200f / 255, 0, 0.9f), Game.TextColour("FUEL_TEXT"));
		Assert.Equal("8 PM", Game.Text("TIME"));
		Assert.False(Game.Shown("LEVEL_"));
		Assert.True(Game.Shown("AMBIENT_NIGHT"));
		Assert.False(Game.Shown("AMBIENT_DAY"));

		TAXI_AI.FUEL = 25;
		Game.Run("wait 0.5");
		Assert.Equal(new Color(255, 0, 0, 0.9f), Game.TextColour("FUEL_TEXT"));
	}

	[Fact]
	public void MenuSettingsChooseLightsTrafficAndPostEffects()
	{
		Game.New();
		Assert.False(Game.Shown("LIGHTS_MESH"));
		Assert.True(Game.Shown("TRAFFIC_LOW"));
		Assert.False(Game.Find("PCSCRIPT").GetComponent<Vignetting>().enabled);

		// The before action runs after the scene is built and before its first frame, so the menu
		// choices are in place when the scene starts.
		Game.New(1, () => { Menu.LIGHTS = 1; Menu.TRAFFIC = 2; Menu.POST_FX = 1; });
		Assert.True(Game.Shown("LIGHTS_MESH"));
		Assert.False(Game.Shown("TRAFFIC_LOW"));
		Assert.False(Game.Shown("TRAFFIC_MED"));
		Assert.True(Game.Shown("TRAFFIC_HIGH"));
		Assert.True(Game.Find("PCSCRIPT").GetComponent<Vignetting>().enabled);
	}

	[Fact]
	public void RussianSceneSpeaksRussianAndPauseLoadsTheRussianMenu()
	{
		// Level 2 builds the Russian scene; in its car shop two CAR_RIGHT clicks reach a car that
		// needs level 5.
		Game.New(2);
		Assert.Equal("7 ДП", Game.Text("TIME"));
		Assert.Equal("Уровень: 1", Game.Text("LEVEL_TEXT"));
		TOD_Sky.HOUR = 14;
		Game.Run("goto CARSHOP", "wait 1", "click CAR_RIGHT", "click CAR_RIGHT", "wait 0.5");
		Assert.Equal("2 ПП", Game.Text("TIME"));
		Assert.Equal("Класс: Эконом", Game.Text("CAR_CLASS"));
		Assert.Equal("Цена: 5000 $", Game.Text("CAR_COST"));
		Assert.Equal("Вам необходим 5 уровень!", Game.Text("NEED_LEVEL"));
		// Application.LoadLevel ends the run and puts "loaded level" and the scene name in
		// Engine.Ended, where the test reads which menu was asked for.
		Game.Run("click QUIT_BUTTON1", "goto HOME", "wait 1", "click RETURN_GAME", "wait 0.5", "click PAUSE", "click MAIN_MENU", "click SURE_OK");
		Assert.Equal("loaded level MENU_RUS", Engine.Ended);
	}
}
