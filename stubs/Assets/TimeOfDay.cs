// Stand-in of the Time of Day sky asset: the hour of the day and the weather, no sky rendering.
using UnityEngine;

public enum TOD_WeatherType { Clear, Storm }

public class TOD_Sky : MonoBehaviour
{
	public static float HOUR;

	// One game hour a real minute, wrapping at 24.
	void Update()
	{
		HOUR += Time.deltaTime / 60;
		if (HOUR >= 24) HOUR -= 24;
	}
}

public class TOD_Weather : MonoBehaviour
{
	public TOD_WeatherType Weather;
}
