using UnityEngine;

public class Menu : MonoBehaviour {

	public static int LIGHTS;
	public static int TRAFFIC;
	public static int POST_FX;
}
