/*
 * On a Player-tagged hit, adds a Rigidbody of mass 50 with a small upward push; the null check
 * makes this happen only once.
 */
using UnityEngine;

public class DESTROY_1 : MonoBehaviour {

	void OnCollisionEnter(Collision car2){
		if(car2.gameObject.tag == "Player" && gameObject.GetComponent<Rigidbody>() == null){
			gameObject.AddComponent("Rigidbody");
			gameObject.rigidbody.AddForce(Vector3.up*10);
			gameObject.GetComponent<Rigidbody>().mass=50;
			gameObject.GetComponent<Rigidbody>().interpolation=RigidbodyInterpolation.Interpolate;
			gameObject.GetComponent<Rigidbody>().collisionDetectionMode=CollisionDetectionMode.Continuous;


		
		}

	}
}
