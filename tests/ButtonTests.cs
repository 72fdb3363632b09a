/*
 * Presses the dashboard buttons through Game's click, wait and gas commands and checks what each
 * one sets: its script's static flag, its renderer's colour and the objects it shows or hides.
 * Each test begins with Game.New, so no saved data or earlier state carries over.
 */
using UnityEngine;
using Xunit;

public class ButtonTests
{
	/// <summary>
	/// Holds the pedal for a second and lets go; the first press starts the engine, and the light
	/// test shows the button doing nothing before that.
	/// </summary>
	static void StartEngine() { Game.Run("gas 1", "wait 1", "gas 0"); }

	[Fact]
	public void TaxiModeTogglesOnlyWithNoWindowOpenAndGoesOffWithTheFareWindow()
	{
		Game.New();
		Game.Run("click TaxiMode");
		Assert.True(TaxiMode.taxi_Control);
		Assert.Equal(Color.yellow, Game.Colour("TaxiMode"));
		Assert.True(Game.Shown("taxi_mode1") && Game.Shown("taxi_mode9"));
		Game.Run("click TaxiMode");
		Assert.False(TaxiMode.taxi_Control);
		Assert.Equal(Color.white, Game.Colour("TaxiMode"));
		Assert.False(Game.Shown("taxi_mode1") || Game.Shown("taxi_mode9"));

		// Stopping at HOME opens its window, and a TaxiMode click made then is ignored;
		// RETURN_GAME closes the window and lets the next click through.
		Game.Run("goto HOME", "wait 1", "click TaxiMode");
		Assert.False(TaxiMode.taxi_Control);
		Game.Run("click RETURN_GAME", "click TaxiMode");
		Assert.True(TaxiMode.taxi_Control);
		// Setting the fare window's flag by hand turns taxi mode off within half a second, leaving
		// the button white and the mode objects hidden.
		TAXI_AI.COMPLETE_WIN = 1;
		Game.Run("wait 0.5");
		Assert.False(TaxiMode.taxi_Control);
		Assert.Equal(Color.white, Game.Colour("TaxiMode"));
		Assert.False(Game.Shown("taxi_mode5"));
	}

	[Fact]
	public void CameraButtonCyclesOneTwoZero()
	{
		Game.New();
		Assert.Equal(1, CameraButton.CAMERA_Control);
		Game.Run("click CameraButton");
		Assert.Equal(2, CameraButton.CAMERA_Control);
		Game.Run("click CameraButton");
		Assert.Equal(0, CameraButton.CAMERA_Control);
		Game.Run("click CameraButton");
		Assert.Equal(1, CameraButton.CAMERA_Control);
	}

	[Fact]
	public void CarViewShowsTheCurrentCarFromTheCameraButtonsDistance()
	{
		Game.New();
		SmoothFollow follow = Game.Find("CAMERA").GetComponent<SmoothFollow>();
		Assert.True(Game.Shown("CAR1_MESH"));
		Assert.Same(Game.Find("CAR1").transform, follow.target1);
		Assert.Equal(17.83f, follow.height);
		// With car 7 chosen before the click, the camera moves to CAR7 and its mesh; the second
		// and third clicks check the distance and height for modes 2 and 0.
		TAXI_AI.CURRENT_CAR = 7;
		Game.Run("click CameraButton", "wait 0.5");
		Assert.True(Game.Shown("CAR7_MESH"));
		Assert.False(Game.Shown("CAR1_MESH"));
		Assert.Same(Game.Find("CAR7").transform, follow.target1);
		Assert.Equal(8.5f, follow.distance);
		Assert.Equal(22.83f, follow.height);
		Game.Run("click CameraButton", "wait 0.5");
		Assert.Equal(9, follow.distance);
		Assert.Equal(10, follow.height);
	}

	[Fact]
	public void LightButtonSwitchesHeadlightsOnlyOnceTheEngineRuns()
	{
		Game.New();
		Game.Run("click LightButton");
		Assert.False(CarControllerV2.headLightsOn);
		StartEngine();
		Game.Run("click LightButton");
		Assert.True(CarControllerV2.headLightsOn);
		Assert.Equal(Color.yellow, Game.Colour("LightButton"));
		Game.Run("click LightButton");
		Assert.False(CarControllerV2.headLightsOn);
		Assert.Equal(Color.white, Game.Colour("LightButton"));
	}

	[Fact]
	public void RadioPlaysFourStationsInARingAndThiefModeSwitchesItOff()
	{
		Game.New();
		AudioSource radio = Game.Find("AUDIO_SOURCE").GetComponent<AudioSource>();
		StartEngine();
		Game.Run("click RadioButton");
		Assert.Equal(Color.white, Game.Colour("RadioButton"));
		// Switching on plays NOISE with the radio muted, and two seconds later it unmutes on
		// RETRO.
		Assert.Contains("sound NOISE", Game.Said);
		Assert.True(radio.mute);
		Game.Run("wait 2");
		Assert.False(radio.mute);
		Assert.True(Game.Shown("RETRO_TEXT"));
		// These steps fix the ring as MOSCOW, RETRO, ROCK, DANCE: PREV from RETRO gives MOSCOW,
		// two NEXT_ clicks give ROCK and one more gives DANCE.
		Game.Run("click PREV", "wait 0.5");
		Assert.True(Game.Shown("MOSCOW_TEXT"));
		Assert.False(Game.Shown("RETRO_TEXT"));
		Game.Run("click NEXT_", "click NEXT_", "wait 0.5");
		Assert.True(Game.Shown("ROCK_TEXT"));
		Game.Run("click NEXT_", "wait 0.5");
		Assert.True(Game.Shown("DANCE_TEXT"));
		Game.Run("click RadioButton", "wait 0.5");
		Assert.Equal(Color.grey, Game.Colour("RadioButton"));
		Assert.True(radio.mute);
		Assert.False(Game.Shown("NEXT_"));

		Game.Run("click RadioButton", "wait 1");
		// Thief mode turns the radio off as a second button click does.
		TAXI_AI.THIEF_MODE = 1;
		Game.Run("wait 0.5");
		Assert.True(radio.mute);
		Assert.Equal(Color.grey, Game.Colour("RadioButton"));
		Assert.False(Game.Shown("DANCE_TEXT"));
	}
}
