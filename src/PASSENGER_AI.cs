using UnityEngine;

public class PASSENGER_AI : MonoBehaviour {

	public static int ALP;
	public Transform TARGET;
	public int THIEF;
	
	// 0 waiting for the taxi, 1 riding to TARGET, 2 a thief on the run, 3 a thief who got away.
	private int in_taxi;
	private float TIMER;
	
	void OnTriggerStay (Collider car2){
		if (car2.gameObject.tag != "Player" || CarControllerV2.Speed >= 0.3f){return;}
		
		if (in_taxi == 0){
			ALP = 1;
			TIMER = 0;
			if (THIEF == 1){
				in_taxi = 2;
				TAXI_AI.THIEF_MODE = 1;
				TAXI_AI.THIEF_MONEY = Random.Range(100,500);
				return;
			}
			in_taxi = 1;
			TAXI_AI.CLIENT_STATUS_MONEY = Random.Range(0,100);
			TAXI_AI.TIME_BONUS_SCORE = 100;
			TAXI_AI.TIME_BONUS_ACTIVE = 1;
			transform.position = TARGET.position;
		}
		else if (in_taxi == 1){
			TAXI_AI.COMPLETE_WIN = 1;
			TAXI_AI.COMPLETE_TAXI = 1;
			Destroy(gameObject);
		}
	}
	
	void Update () {
		TIMER += Time.deltaTime;
		
		if (in_taxi == 0 && TIMER > 60){TAXI_AI.CLIENT_ESC = 1; Destroy(gameObject);}
		
		if (in_taxi == 1 && TAXI_AI.TIME_BONUS_ACTIVE == 1 && TIMER >= 1){
			TIMER -= 1;
			TAXI_AI.TIME_BONUS_SCORE--;
			if (TAXI_AI.TIME_BONUS_SCORE < 1){TAXI_AI.TIME_BONUS_ACTIVE = 0;}
		}
		
		if (in_taxi == 2 && TIMER > 90){in_taxi = 3; TAXI_AI.THIEF_FALIED = 1;}
		if (in_taxi > 1 && TAXI_AI.THIEF_MODE == 0){Destroy(gameObject);}
	}
}
