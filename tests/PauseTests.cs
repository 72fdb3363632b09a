/*
 * Drives the pause flow through scripted clicks and checks time scale and which windows are shown.
 * Pausing stops time, and main menu and quit each open a confirmation that can be cancelled back
 * to the pause window. The pause button is greyed and ignored while another window is open.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	[Fact]
	public void PauseFreezesTimeUntilResume()
	{
		Game.New();
		Game.Run("click PAUSE");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Shown("PAUSE_WINDOW"));
		// The hour is captured so the two-second wait can show that the sky clock does not advance
		// while time scale is zero.
		float hour = TOD_Sky.HOUR;
		Game.Run("wait 2");
		Assert.Equal(hour, TOD_Sky.HOUR);
		Game.Run("click RESUME");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("PAUSE_WINDOW"));
		Assert.True(Game.Shown("MOBILE_GUI"));
	}

	[Fact]
	public void MainMenuAndQuitEachAskFirstThenDoWhatWasAsked()
	{
		Game.New();
		Game.Run("click PAUSE", "click MAIN_MENU");
		Assert.True(Game.Shown("SURE_WIN"));
		Game.Run("click SURE_CANCEL");
		Assert.True(Game.Shown("PAUSE_WINDOW"));
		Assert.False(Game.Shown("SURE_WIN"));
		Game.Run("click QUIT", "click SURE_OK");
		Assert.Equal("quit", Engine.Ended);

		Game.New();
		// Cancelling quit and then confirming main menu must both load the menu and put time scale
		// back to one.
		Game.Run("click PAUSE", "click QUIT", "click SURE_CANCEL", "click MAIN_MENU", "click SURE_OK");
		Assert.Equal("loaded level MENU", Engine.Ended);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseIsGreyAndDoesNothingWhileAWindowIsOpen()
	{
		Game.New();
		Game.Run("goto HOME", "wait 1", "click PAUSE");
		Assert.Equal(Color.gray, Game.Colour("PAUSE"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("PAUSE_WINDOW"));
		Game.Run("click RETURN_GAME", "wait 0.5");
		Assert.Equal(Color.white, Game.Colour("PAUSE"));
	}
}
