/*
 * Exercises world effects through the scripted harness: rain and snow showers driven by RAIN_AI
 * flags and seeded randomness, wheel spray in puddles depending on speed, street lights by sky
 * hour, props and the fountain reacting to the car, the anti-roll bar, the sky dome following the
 * camera, the mirror camera, and the city spawned from a bundle.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	static bool Emitting(string name) { return Game.Find(name).GetComponent<ParticleEmitter>().emit; }
	static bool Muted(string name) { return Game.Find(name).GetComponent<AudioSource>().mute; }
	static TOD_WeatherType Sky() { return Game.Find("SKY").GetComponent<TOD_Weather>().Weather; }

	/// <summary>
	/// Polls in five-second steps and fails after 400 polls, at most 2000 simulated seconds, so a
	/// condition that never comes true ends the test instead of hanging it.
	/// </summary>
	static void WaitUntil(System.Func<bool> done)
	{
		for (int i = 0; !done(); i++)
		{
			Assert.True(i < 400);
			Game.Run("wait 5");
		}
	}

	[Fact]
	public void RainShowerRampsUpSpraysTheWheelsAndDrainsAway()
	{
		Game.New();
		// A fixed seed makes the shower timing repeatable.
		Random.InitState(2);
		WaitUntil(() => RAIN_AI.RAIN_GO == 1);
		Assert.Equal(TOD_WeatherType.Storm, Sky());
		Assert.True(Game.Shown("RAIN_MESH"));
		Assert.False(Game.Shown("SNOW_MESH"));
		Assert.True(Muted("AMBIENT") && Muted("AMBIENT2"));
		// Thirty seconds after the shower starts, emission has reached 30. Driving then makes the
		// wheels spray with sound, and the spray stops four seconds after the gas is released.
		Game.Run("wait 30", "gas 1", "wait 1");
		Assert.Equal(30, Game.Find("RAIN_MESH").GetComponent<ParticleEmitter>().maxEmission);
		Assert.True(Game.Shown("WATER"));
		Assert.True(Emitting("WATER_WHEEL1") && Emitting("WATER_WHEEL4"));
		Assert.False(Muted("WATER_WHEEL1"));
		Game.Run("gas 0", "wait 4");
		Assert.False(Emitting("WATER_WHEEL1"));

		// The ground dries after the rain stops: RAIN_ACTIVE stays 1 after RAIN_GO drops, water
		// hides only once it reaches 0, and ambient sound returns later.
		WaitUntil(() => RAIN_AI.RAIN_GO == 0);
		Assert.Equal(TOD_WeatherType.Clear, Sky());
		Assert.False(Game.Shown("RAIN_MESH"));
		Assert.Equal(1, RAIN_AI.RAIN_ACTIVE);
		WaitUntil(() => RAIN_AI.RAIN_ACTIVE == 0);
		Assert.False(Game.Shown("WATER"));
		Game.Run("wait 20");
		Assert.False(Muted("AMBIENT") || Muted("AMBIENT2"));
	}

	[Fact]
	public void SnowFallsInsteadOfRainWithTheSnowWeather()
	{
		Game.New();
		// Weather status 2 gives snow in place of rain, with no water surface or wheel spray.
		TAXI_AI.WEATHER_STATUS = 2;
		Random.InitState(2);
		WaitUntil(() => RAIN_AI.RAIN_GO == 1);
		Game.Run("wait 30", "gas 1", "wait 1");
		Assert.True(Game.Shown("SNOW_MESH"));
		Assert.False(Game.Shown("RAIN_MESH"));
		Assert.Equal(30, Game.Find("SNOW_MESH").GetComponent<ParticleEmitter>().maxEmission);
		Assert.False(Game.Shown("WATER"));
		Assert.False(Emitting("WATER_WHEEL1"));
	}

	[Fact]
	public void PuddlesSprayWhileTheCarDrivesThroughFastEnough()
	{
		Game.New();
		Game.Run("gas 1", "wait 1", "goto DIRTS", "wait 0.1");
		Assert.True(Emitting("WATER_WHEEL1_1") && Emitting("WATER_WHEEL2_9"));
		Assert.False(Muted("WATER_WHEEL1_5"));
		Game.Run("wait 2");
		Assert.False(Emitting("WATER_WHEEL1_1"));
		Assert.True(Muted("WATER_WHEEL1_5"));

		// At speed 15 the DIRTS1 puddle gives no spray. After the next gas change the same puddle
		// sprays again, then stops within three seconds.
		Game.Run("gas 0.5", "wait 3", "goto DIRTS1", "wait 0.1");
		Assert.Equal(15, CarControllerV2.Speed);
		Assert.False(Emitting("WATER_WHEEL1_1"));
		Game.Run("gas 0.2", "wait 2", "goto DIRTS1", "wait 0.1");
		Assert.True(Emitting("WATER_WHEEL1_1") && Emitting("WATER_WHEEL2_9"));
		Game.Run("wait 3");
		Assert.False(Emitting("WATER_WHEEL1_1"));
	}

	[Fact]
	public void StreetLightsShineFromSixPmToSixAm()
	{
		Game.New();
		Assert.False(Game.Shown("LIGHT"));
		TOD_Sky.HOUR = 18.5f;
		Game.Run("wait 2");
		Assert.True(Game.Shown("LIGHT"));
		TOD_Sky.HOUR = 6.5f;
		Game.Run("wait 2");
		Assert.False(Game.Shown("LIGHT"));
		// A save with time 3 shows the lights as soon as it loads.
		Game.New(1, () => { PlayerPrefs.SetInt("PLAYER_DATA", 1); PlayerPrefs.SetFloat("TIME", 3); });
		Assert.True(Game.Shown("LIGHT"));
	}

	[Fact]
	public void CarKnocksPropsUpAndTheFountainSpoutsWaterOnce()
	{
		Game.New();
		Game.Run("goto DESTROY_1", "wait 0.1");
		Rigidbody prop = Game.Find("DESTROY_1").GetComponent<Rigidbody>();
		Assert.Equal(50, prop.mass);
		Assert.True(prop.velocity.y > 0);
		Assert.Equal(CollisionDetectionMode.Continuous, prop.collisionDetectionMode);
		// Touching the fountain twice, with a move away between, spawns only one FOUN(Clone),
		// which is destroyed within two more seconds.
		Game.Run("goto FOUNTAIN", "wait 0.1", "goto DIRTS", "goto FOUNTAIN", "wait 1");
		Assert.Equal(50, Game.Find("FOUNTAIN").GetComponent<Rigidbody>().mass);
		Assert.Single(Game.Said.FindAll(line => line == "created FOUN(Clone)"));
		Game.Run("wait 2");
		Assert.Contains("destroyed FOUN(Clone)", Game.Said);
	}

	[Fact]
	public void AntiRollBarPushesTheWheelsApartWhenOneSinksDeeper()
	{
		Game.New();
		Rigidbody car = Game.Find("CAR").GetComponent<Rigidbody>();
		Assert.Equal(new Vector3(), car.angularVelocity);
		Game.Find("WheelL").transform.position = new Vector3(-1, 0.45f, 0);
		Game.Run("wait 0.02");
		// Opposite forces: the car is not lifted, only turned to raise the sunk left side.
		Assert.Equal(0, car.velocity.y, 4);
		Assert.True(car.angularVelocity.z < 0);
	}

	[Fact]
	public void SkyDomeSitsOnTheCamera()
	{
		Game.New();
		Game.Find("CAMERA").transform.position = new Vector3(3, 400, 7);
		Game.Run("wait 0.02");
		Assert.Equal(new Vector3(3, 400, 7), Game.Find("SKYDOME").transform.position);
	}

	[Fact]
	public void ReflectionCameraRendersIntoTheMirrorTexture()
	{
		Game.New();
		// The reflection camera draws into the shared static mirror texture, and GL culling is not
		// left inverted.
		Assert.Same(MirrorReflection.m_ReflectionTexture, Game.Find("REFLECTION_CAMERA").GetComponent<Camera>().targetTexture);
		Assert.False(GL.invertCulling);
	}

	[Fact]
	public void CityComesFromTheAssetBundle()
	{
		Game.New();
		Assert.Contains("created CITY(Clone)", Game.Said);
		Assert.NotNull(Game.Find("CITY(Clone)"));
	}
}
