using UnityEngine;

public class PASSENGER_AI : MonoBehaviour {

	public static int ALP;
}
