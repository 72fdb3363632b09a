using UnityEngine;

public class PASSENGER_AI_2 : MonoBehaviour {

	public static int KKL;
}
