/*
 * Turns the in-car radio on or off when this object is clicked while the player has no car
 * control, and cycles four stations with clicks on NEXT_ and PREV. Each switch plays a noise clip
 * and sets PAUSE to 1, and the audio source stays muted until PAUSE decays below 0.2. Every 15th
 * frame the display shows the current station's label, or hides all controls when the radio is
 * off. STATION and CK are static so other scripts can read them; this script only ever sets CK to
 * 1.
 */
using UnityEngine;

public class RadioButton : MonoBehaviour 
{
	public GameObject NEXT_; //следующая радиостанция
	public GameObject PREV; //предыдущая радиостанция
	public GameObject DANCE_TEXT;
	public GameObject ROCK_TEXT;
	public GameObject RETRO_TEXT;
	public GameObject MOSCOW_TEXT;
	/// <summary>
	/// Values 1–4 choose the label shown: 1 RETRO_TEXT, 2 ROCK_TEXT, 3 DANCE_TEXT, 4 MOSCOW_TEXT.
	/// </summary>
	public static int STATION; //Номер текущей станции
	public static int CK; //обновление издалённого источника звука
	public GameObject AUDIO_SOURCE; //источник звука, который будет включаться при нажатии на кнопку
	/// <summary>
	/// Decreases by deltaTime*9 per checked frame; the sound comes back once it is below 0.2.
	/// </summary>
	private float PAUSE; //Пауза между переключениями радиостанций
	public AudioClip Click;
	public AudioClip NOISE;
	private bool RADIO_Control;
	private RaycastHit hit;
	
	void Start()
	{
	STATION = 1;
	// The radio starts off: muted, with the button grey.
	AUDIO_SOURCE.GetComponent<AudioSource> ().mute = true;
	renderer.material.color = Color.grey;
	RADIO_Control = false;
	}
	
	
	void Update () 
	{
	if(Time.frameCount % 15 == 0)
	{
	// Thief mode forces the radio off on every check and greys the button, as switching it off does.
	if(TAXI_AI.THIEF_MODE == 1)
	{
	AUDIO_SOURCE.GetComponent<AudioSource> ().mute = true;
	renderer.material.color = Color.grey;
	RADIO_Control = false;
	}
	
	
	if(RADIO_Control == true)
	{
		if(PAUSE>0)
		{
		AUDIO_SOURCE.GetComponent<AudioSource> ().mute = true;
		PAUSE = PAUSE - (Time.deltaTime*9);
		// The source is muted at the top of this block and unmuted here, so it stays silent until
		// PAUSE drops below 0.2.
		if(PAUSE < 0.2f)
			{
			AUDIO_SOURCE.GetComponent<AudioSource> ().mute = false;
			}
		}
	
	NEXT_.SetActive(true);
	PREV.SetActive(true);
	
	if(STATION == 1)
		{
		RETRO_TEXT.SetActive(true);
		DANCE_TEXT.SetActive(false);
		MOSCOW_TEXT.SetActive(false);
		ROCK_TEXT.SetActive(false);
		}
	if(STATION == 2)
		{
		RETRO_TEXT.SetActive(false);
		DANCE_TEXT.SetActive(false);
		MOSCOW_TEXT.SetActive(false);
		ROCK_TEXT.SetActive(true);
		}
	if(STATION == 3)
		{
		RETRO_TEXT.SetActive(false);
		DANCE_TEXT.SetActive(true);
		MOSCOW_TEXT.SetActive(false);
		ROCK_TEXT.SetActive(false);
		}
	if(STATION == 4)
		{
		RETRO_TEXT.SetActive(false);
		DANCE_TEXT.SetActive(false);
		MOSCOW_TEXT.SetActive(true);
		ROCK_TEXT.SetActive(false);
		}
		
	}
	else
	{
	NEXT_.SetActive(false);
	PREV.SetActive(false);
	RETRO_TEXT.SetActive(false);
	DANCE_TEXT.SetActive(false);
	MOSCOW_TEXT.SetActive(false);
	ROCK_TEXT.SetActive(false);
	}
	
	}
		if(Input.GetMouseButtonUp(0) & Camera.main == enabled)
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		// Toggling requires canControls to be false and thief mode to be off.
		if(hit.collider.gameObject == this.gameObject & CarControllerV2.canControls == false & TAXI_AI.THIEF_MODE == 0)
			{
			RADIO_Control = !RADIO_Control;
			if(RADIO_Control == true)
			{
			AudioSource.PlayClipAtPoint(NOISE, Camera.main.transform.position);
			PAUSE = 1;
			renderer.material.color = Color.white;
			}
			else
			{
			AUDIO_SOURCE.GetComponent<AudioSource> ().mute = true;
			renderer.material.color = Color.grey;
			}
			AudioSource.PlayClipAtPoint(Click, Camera.main.transform.position);
			}
			
		// NEXT_ and PREV are hidden while the radio is off, so raycasts cannot hit them then.
		if(hit.collider.gameObject == NEXT_)
			{
			if(STATION < 5)
				{
				STATION = STATION + 1;
				// Going past 4 wraps to 1.
				if(STATION > 4)
					{
					STATION = 1;
					}
				CK = 1;
				AudioSource.PlayClipAtPoint(NOISE, Camera.main.transform.position);
				PAUSE = 1;
				}
			}
		if(hit.collider.gameObject == PREV)
			{
			STATION = STATION - 1;
			// Going below 1 wraps to 4, so both buttons cycle through the same four stations.
			if(STATION < 1)
				{
				STATION = 4;
				}
			CK = 1;
			AudioSource.PlayClipAtPoint(NOISE, Camera.main.transform.position);
			PAUSE = 1;
			}
		}
		}
			
	}
}
