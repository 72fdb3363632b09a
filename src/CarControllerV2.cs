using UnityEngine;

public class CarControllerV2 : MonoBehaviour {

	public static float Speed;
	public static float motorInput;
	public static bool canControls;
	public static bool headLightsOn;
}
