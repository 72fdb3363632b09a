/*
 * Turns LIGHT on from 18:00 to 6:00 and off from 6:00 to 18:00 at start. After that, every 80
 * frames, it switches the light off during hour 6 to 7 and on after 18.
 */
using UnityEngine;

public class streetlight_control : MonoBehaviour 
{
	public GameObject LIGHT;
	private int ff;
	private int day;

	void Start () 
	{
		if (TOD_Sky.HOUR >= 18 && TOD_Sky.HOUR < 24)
		{
			LIGHT.SetActive (true);
		}
		if (TOD_Sky.HOUR >= 0 && TOD_Sky.HOUR < 6)
		{
			LIGHT.SetActive (true);
		}
		if (TOD_Sky.HOUR >= 6 && TOD_Sky.HOUR < 18)
		{
			LIGHT.SetActive (false);
		}
	}

	void Update () 
	{
		if (Time.frameCount % 80 == 0)
		{
			// Between 7 and 18 nothing changes, so the state set here holds through the day.
			if (TOD_Sky.HOUR > 6 && TOD_Sky.HOUR < 7 && LIGHT.activeInHierarchy == true)
			{
				LIGHT.SetActive (false);
			}
			if (TOD_Sky.HOUR > 18 && LIGHT.activeInHierarchy == false)
			{
				LIGHT.SetActive (true);
			}
		}
	}
}
