/*
 * On the first Player hit, turns this object into a 50-mass Rigidbody with a small upward push and
 * spawns one FOUN at its position with zero rotation.
 */
using UnityEngine;

public class FOUNTAIN : MonoBehaviour {

	public GameObject FOUN;
	private int knocked_over;

	void Start () {
		knocked_over = 0;
	}
	void OnCollisionEnter(Collision car2){
		if(car2.gameObject.tag == "Player" && knocked_over==0){
			gameObject.AddComponent("Rigidbody");
			gameObject.rigidbody.AddForce(Vector3.up*10);
			gameObject.GetComponent<Rigidbody>().mass=50;
			gameObject.GetComponent<Rigidbody>().interpolation=RigidbodyInterpolation.Interpolate;
			gameObject.GetComponent<Rigidbody>().collisionDetectionMode=CollisionDetectionMode.Continuous;
			// Set to 1 so later hits neither add physics again nor spawn another FOUN.
			knocked_over=1;
			 var obj =Instantiate(FOUN, transform.position, transform.rotation)  as GameObject;
			obj.transform.eulerAngles =  new Vector3 (0,0,0);
			
		}
		}

	}
