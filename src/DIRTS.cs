/*
 * Switches nine pairs of wheel effects on or off while a Player-tagged collider stays in this
 * trigger, choosing by the car's speed and by the rain and weather values in RAIN_AI and TAXI_AI.
 * Both objects of a pair have their ParticleEmitter toggled, and the first of each pair also has
 * its AudioSource muted or unmuted. The result is published in the static LO, which DIRTS1 reads
 * to keep its own effect off while this one runs. Leaving the trigger switches everything off and
 * clears LO.
 */
using UnityEngine;

public class DIRTS : MonoBehaviour {

	/// <summary>
	/// Nine pairs, numbered by the suffix. Every WATER_WHEEL1_n is read for an AudioSource and a
	/// ParticleEmitter, every WATER_WHEEL2_n for a ParticleEmitter only, so each must be assigned
	/// and carry those components.
	/// </summary>
	public GameObject WATER_WHEEL1_1;
	public GameObject WATER_WHEEL2_1;
	public GameObject WATER_WHEEL1_2;
	public GameObject WATER_WHEEL2_2;
	public GameObject WATER_WHEEL1_3;
	public GameObject WATER_WHEEL2_3;
	public GameObject WATER_WHEEL1_4;
	public GameObject WATER_WHEEL2_4;
	public GameObject WATER_WHEEL1_5;
	public GameObject WATER_WHEEL2_5;
	public GameObject WATER_WHEEL1_6;
	public GameObject WATER_WHEEL2_6;
	public GameObject WATER_WHEEL1_7;
	public GameObject WATER_WHEEL2_7;
	public GameObject WATER_WHEEL1_8;
	public GameObject WATER_WHEEL2_8;
	public GameObject WATER_WHEEL1_9;
	public GameObject WATER_WHEEL2_9;
	/// <summary>
	/// Static, so it is shared by every DIRTS instance and read by DIRTS1: 1 after some DIRTS
	/// switched its effects on, 0 after an off switch or exit. Whichever instance wrote last wins.
	/// </summary>
	public static int LO;

	/// <summary>
	/// Called on every physics step while a collider is inside, so the on or off state is
	/// re-applied each step and follows speed changes without needing a new enter event.
	/// </summary>
	void OnTriggerStay(Collider car2){

			if(car2.gameObject.tag == "Player"){
				// All three must hold: speed above 5, RAIN_ACTIVE equal to 0 and WEATHER_STATUS
				// below 2. For example speed 6 with rain 0 and weather 1 switches on; speed
				// exactly 5, or weather 2, falls into the off branch.
				if (CarControllerV2.Speed>5&&RAIN_AI.RAIN_ACTIVE==0 && (TAXI_AI.WEATHER_STATUS <2) ) {
					LO=1;
				// Only the first object of each pair has sound; the second is particles only.
				WATER_WHEEL1_1.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_2.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_3.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_4.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_5.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_6.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_7.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_8.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_9.GetComponent<AudioSource>().mute=false;
				WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_3.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_3.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_4.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_4.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_5.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_5.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_6.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_6.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_7.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_7.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_8.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_8.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL1_9.GetComponent<ParticleEmitter>().emit = true;
				WATER_WHEEL2_9.GetComponent<ParticleEmitter>().emit = true;
				} else {
					// Same off state as OnTriggerExit, so a car that slows to 5 or less, or meets
					// rain, loses the effect while still inside.
					LO=0;
					WATER_WHEEL1_1.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_2.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_3.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_4.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_5.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_6.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_7.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_8.GetComponent<AudioSource>().mute=true;
					WATER_WHEEL1_9.GetComponent<AudioSource>().mute=true;
						WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_3.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_3.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_4.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_4.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_5.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_5.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_6.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_6.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_7.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_7.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_8.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_8.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL1_9.GetComponent<ParticleEmitter>().emit = false;
						WATER_WHEEL2_9.GetComponent<ParticleEmitter>().emit = false;
					}
			}
	}
	void OnTriggerExit(Collider car2){
		// Only the Player leaving switches the effects off; other colliders leave the state as it
		// is.
		if(car2.gameObject.tag != "Player") return;
		LO=0;
		WATER_WHEEL1_1.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_2.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_3.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_4.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_5.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_6.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_7.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_8.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_9.GetComponent<AudioSource>().mute=true;
		WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_3.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_3.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_4.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_4.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_5.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_5.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_6.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_6.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_7.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_7.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_8.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_8.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL1_9.GetComponent<ParticleEmitter>().emit = false;
		WATER_WHEEL2_9.GetComponent<ParticleEmitter>().emit = false;


	}
}
