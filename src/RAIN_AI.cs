/*
 * Starts random rain or snow, ramps up its particle density and ends it after a random length, all
 * on every 15th frame. While dry, RAIN_RND grows, and each time it passes 90 a 1-in-30 roll may
 * start a shower. While RAIN_GO is 1, RAIN_TIME rises, and once it exceeds RAIN_LEGHT the shower
 * ends and RAIN_TIME drains back down. TAXI_AI.WEATHER_STATUS below 2 picks the rain mesh,
 * otherwise snow. Wheel spray and the water object appear only for rain.
 */
using UnityEngine;

public class RAIN_AI : MonoBehaviour 
{
	public GameObject WATER_WHEEL1;
	public GameObject WATER_WHEEL2;
	public GameObject WATER_WHEEL3;
	public GameObject WATER_WHEEL4;
	public GameObject AMBIENT;
	public GameObject AMBIENT2;
	public GameObject WATER;
	public GameObject SKY;
	public GameObject SNOW_MESH;
	public GameObject RAIN_MESH;
	
	private float RAIN_RND = 0;
	private int RAIN_RND2;
	private int RAIN_RND3;
	
	/// <summary>
	/// RAIN_ACTIVE is 1 during a shower and stays 1 until RAIN_TIME falls below 110; RAIN_GO is 1
	/// only while the shower runs.
	/// </summary>
	public static int RAIN_ACTIVE;
	public static int RAIN_GO;
	/// <summary>
	/// Used for both min and max emission; 4 is the dry baseline and showers raise it to at most
	/// 30.
	/// </summary>
	private int START_EMMISION;
	/// <summary>
	/// Grows by deltaTime*100 per checked frame during a shower and shrinks the same way
	/// afterwards, so spray lingers after the shower until it drops below 110.
	/// </summary>
	private float RAIN_TIME;
	private int RAIN_LEGHT;
	
	void Start()
	{
		RAIN_LEGHT = 0;
		RAIN_GO = 0;
		RAIN_TIME = 0;
		START_EMMISION = 4;
	}
	
	void Update()
	{
	if(Time.frameCount % 15 == 0)
	{
	if(RAIN_TIME > 0 & RAIN_GO == 0)
	{
	RAIN_TIME -= Time.deltaTime*100;
	}
		
		// Resetting emission to 4 makes START_EMMISION > 4 false, so this end step runs only once
		// per shower. Example: with a length of 350 the shower ends on the first check after
		// RAIN_TIME exceeds 350.
		if(RAIN_TIME > RAIN_LEGHT & START_EMMISION > 4)
		{
			RAIN_GO = 0;
			RAIN_RND = 0;
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
			START_EMMISION = 4;
			if(TAXI_AI.WEATHER_STATUS < 2)
			{
			RAIN_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
			RAIN_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
			RAIN_MESH.SetActive (false);
			}
			else
			{
			SNOW_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
			SNOW_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
			SNOW_MESH.SetActive (false);
			}
		}
		
	// Spray and its sound run only for rain and only above speed 5.
	if(RAIN_TIME > 110 & TAXI_AI.WEATHER_STATUS < 2)
	{
	if(CarControllerV2.Speed > 5)
	{
	WATER_WHEEL1.GetComponent<ParticleEmitter> ().emit = true;
	WATER_WHEEL1.GetComponent<AudioSource> ().mute = false;
	WATER_WHEEL2.GetComponent<ParticleEmitter> ().emit = true;
	WATER_WHEEL3.GetComponent<ParticleEmitter> ().emit = true;
	WATER_WHEEL4.GetComponent<ParticleEmitter> ().emit = true;
	}
	else
	{
	WATER_WHEEL1.GetComponent<AudioSource> ().mute = true;
	WATER_WHEEL1.GetComponent<ParticleEmitter> ().emit = false;
	WATER_WHEEL2.GetComponent<ParticleEmitter> ().emit = false;
	WATER_WHEEL3.GetComponent<ParticleEmitter> ().emit = false;
	WATER_WHEEL4.GetComponent<ParticleEmitter> ().emit = false;
	}
	}
	// RAIN_GO == 0 stops this dry reset from running during a new shower whose RAIN_TIME is still
	// below 110.
	if(RAIN_TIME < 110 & RAIN_GO == 0)
	{
		WATER_WHEEL1.GetComponent<AudioSource> ().mute = true;
		WATER_WHEEL1.GetComponent<ParticleEmitter> ().emit = false;
		WATER_WHEEL2.GetComponent<ParticleEmitter> ().emit = false;
		WATER_WHEEL3.GetComponent<ParticleEmitter> ().emit = false;
		WATER_WHEEL4.GetComponent<ParticleEmitter> ().emit = false;
		RAIN_ACTIVE = 0;
		WATER.SetActive(false);
	}
	
	if(TAXI_AI.WEATHER_STATUS > 1)
	{
	WATER.SetActive(false);
	}
	
	
	
	if(RAIN_GO == 1)
	{
	if(TAXI_AI.WEATHER_STATUS < 2)
	{
	SNOW_MESH.SetActive(false);
	RAIN_MESH.SetActive(true);
	}
	else
	{
	RAIN_MESH.SetActive(false);
	SNOW_MESH.SetActive(true);
	}
	AMBIENT.GetComponent<AudioSource> ().mute = true;
	AMBIENT2.GetComponent<AudioSource> ().mute = true;
	
	RAIN_ACTIVE = 1;
	RAIN_TIME = RAIN_TIME + Time.deltaTime*100;
	// Emission rises by one on a coin flip per checked frame, so getting from 4 to 30 takes 26
	// successes; WATER turns on at the 29-to-30 step, and only for rain.
	if(START_EMMISION < 30)
		{
		RAIN_RND3 = Random.Range(0,2);
		if(RAIN_RND3==1)
		{
			if(START_EMMISION > 28 & TAXI_AI.WEATHER_STATUS < 2)
			{
			WATER.SetActive(true);
			}
		START_EMMISION = START_EMMISION + 1;
		}
		
		if(TAXI_AI.WEATHER_STATUS < 2)
		{
		RAIN_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
		RAIN_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
		}
		else
		{
		SNOW_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
		SNOW_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
		}
		}
	}
		
		
		
	// A new shower can start only after RAIN_TIME has drained below 1 and emission is back at
	// baseline, so showers never overlap.
	if(RAIN_GO == 0 & START_EMMISION < 5 & RAIN_TIME < 1)
	{
	AMBIENT.GetComponent<AudioSource> ().mute = false;
	AMBIENT2.GetComponent<AudioSource> ().mute = false;
	
	RAIN_RND += Time.deltaTime*100;
	// Each time RAIN_RND passes 90 there is one roll; Random.Range(0, 30) returns 0–29, so a
	// shower starts on 1 in 30 rolls.
	if (RAIN_RND > 90)
		{	
		RAIN_RND = 0;
		RAIN_RND2 = Random.Range(0, 30);
		if(RAIN_RND2 == 1)
			{
			// The integer Random.Range excludes the upper bound, so the length is 300–499.
			RAIN_LEGHT = Random.Range(300,500);
			RAIN_GO = 1;
			if(TAXI_AI.WEATHER_STATUS < 2)
			{
			SNOW_MESH.SetActive(false);
			RAIN_MESH.SetActive(true);
			RAIN_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
			RAIN_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
			}
			else
			{
			RAIN_MESH.SetActive(false);
			SNOW_MESH.SetActive(true);
			SNOW_MESH.GetComponent<ParticleEmitter> ().minEmission = START_EMMISION;
			SNOW_MESH.GetComponent<ParticleEmitter> ().maxEmission = START_EMMISION;
			
			}
			
			RAIN_RND = 0;
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
		}
		}
	}
	
	
	
	
	
	
	
	}
	}
}
