using UnityEngine;

public class FOUNTAIN : MonoBehaviour {

	public GameObject FOUN;
	private int reate;

	void Start () {
		reate = 0;
	}
	void OnCollisionEnter(Collision car2){
		if(car2.gameObject.tag == "Player" && reate==0){
			gameObject.AddComponent("Rigidbody");
			gameObject.rigidbody.AddForce(Vector3.up*10);
			gameObject.GetComponent<Rigidbody>().mass=50;
			gameObject.GetComponent<Rigidbody>().interpolation=RigidbodyInterpolation.Interpolate;
			gameObject.GetComponent<Rigidbody>().collisionDetectionMode=CollisionDetectionMode.Continuous;
			reate=1;
			 var obj =Instantiate(FOUN, transform.position, transform.rotation)  as GameObject;
			obj.transform.eulerAngles =  new Vector3 (0,0,0);
			
		}
		}

	}
