/*
 * Destroys this object once TIME, counted down each frame in seconds, drops below zero.
 */
using UnityEngine;

public class DESTROY_ONTIME : MonoBehaviour {

	public float TIME;


	void Update () {
		TIME=TIME-Time.deltaTime;
		if (TIME < 0) {
			Destroy (gameObject);
		}
	
	}
}
