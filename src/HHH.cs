/*
 * Sets TAXI_AI.THIEF_FALIED to 2 when the Player stops here (speed below 0.3); every 15th frame,
 * removes itself if THIEF_MODE is 0.
 */
using UnityEngine;

public class HHH : MonoBehaviour {

	void OnTriggerStay (Collider car2){
		if(car2.gameObject.tag == "Player"&&CarControllerV2.Speed<0.3f) {
			TAXI_AI.THIEF_FALIED=2;
		}

	}
	// Update is called once per frame
		void Update () {
		if (Time.frameCount % 15 == 0 &&TAXI_AI.THIEF_MODE==0) {
			Destroy(gameObject);
		}
	

		}
	}
