using UnityEngine;

public class WEATHER : MonoBehaviour {

	public static int WEATHER_MODE;
}
