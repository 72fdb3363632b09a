using UnityEngine;

public class CarControllerV2 : MonoBehaviour {

	public static float Speed;
	public static float motorInput;
	public static bool canControls;
	public static bool headLightsOn;
	
	float MOVE;
	float DISTANCE;
	
	// The pedal is read before every Update, so the scripts that hold the car set motorInput to 0 after it.
	void FixedUpdate () {
		motorInput = Input.GetAxis("Vertical");
	}
	
	// The car moves by what is left of motorInput once every Update has run.
	void LateUpdate () {
		MOVE = Mathf.MoveTowards(MOVE, motorInput*30, 10*Time.deltaTime);
		Speed = Mathf.Abs(MOVE);
		transform.position += transform.forward*MOVE*Time.deltaTime;
		
		DISTANCE += Speed*Time.deltaTime;
		if (DISTANCE >= 100){DISTANCE -= 100; if (TAXI_AI.FUEL > 0){TAXI_AI.FUEL--;}}
		
		if (ZAPRAVKA.BUY_OIL == 1){TAXI_AI.FUEL += 10; ZAPRAVKA.BUY_OIL = 0;}
		if (ZAPRAVKA.BUY_OIL == 99){TAXI_AI.FUEL = 100; ZAPRAVKA.BUY_OIL = 0;}
	}
}
