/*
 * Runs a fuel station as a trigger zone. Entering rolls ZAPRAVKA_CLOS, and a roll of 1 means
 * closed. While the player's car is inside, nearly stopped (speed under 0.3), under 100 fuel and
 * with no new-client SMS showing, OnTriggerStay opens either the open window with a random price
 * (in_station 1) or the closed window (in_station 3), hiding the mobile GUI and waypoints. Update
 * then handles clicks on fill, quit and closed-OK. The player's car leaving the trigger resets
 * in_station to 0 and closes the closed window.
 */
using UnityEngine;

public class ZAPRAVKA : MonoBehaviour 
{
	/// <summary>
	/// Random.Range(0, 4) gives 0 to 3, so about one entry in four finds the station closed.
	/// </summary>
	public static int ZAPRAVKA_CLOS;
	public AudioClip ENGINE;

	public GameObject ZAPRAVKA_WIN_CLOSED_OK;
	public GameObject ZAPRAVKA_WIN_CLOSED;
	
	public  static int OIL_COST;
	public GameObject OIL_CONSTT;
	public GameObject ZAPRAVKA_FILL_TEXT;
	public GameObject ZAPRAVKIA_WIN;
	public GameObject ZAPRAVKIA_FILL;
	public GameObject ZAPRAVKIA_QUIT;
	public GameObject MOBILE_GUI;
	public GameObject WAYPOINTS_SYSTEM;

	private RaycastHit hit;
	
	private int car_move;

	/// <summary>
	/// Values used: 0 idle, 1 open window, 3 closed window, -1 after dismissing the closed window.
	/// </summary>
	public static int in_station;
	public static int BUY_OIL;
	
	void Start ()
	{
		car_move = 0;
		in_station = 0;
	}
	
	void  Update ()
	{
		if(Input.GetMouseButtonUp (0))
		{
			Ray myRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (myRay, out hit) && hit.collider.gameObject == ZAPRAVKA_WIN_CLOSED_OK)
			{
				AudioSource.PlayClipAtPoint (ENGINE, Camera.main.transform.position);
				ZAPRAVKA_WIN_CLOSED.SetActive (false);
				MOBILE_GUI.SetActive (true);
				WAYPOINTS_SYSTEM.SetActive (true);
				car_move = 0;
				// Using -1 rather than 0 stops OnTriggerStay, which needs 0, from reopening a
				// window while the car is still inside.
				in_station = -1;
			}
		}
		if (in_station == 1)
		{
			// The fill text is redrawn every frame: alpha 0.9 normally, 0.3 when money is below
			// the price or fuel is above 99.
			ZAPRAVKA_FILL_TEXT.GetComponent <TextMesh>().color = new Color (100, 100, 100, 0.9f);
			if (TAXI_AI.MONEY < OIL_COST)
			{
				ZAPRAVKA_FILL_TEXT.GetComponent <TextMesh>().color = new Color (100, 100, 100, 0.3f);
			}
			if (TAXI_AI.FUEL > 99)
			{
				ZAPRAVKA_FILL_TEXT.GetComponent <TextMesh>().color = new Color (100, 100, 100, 0.3f);
			}
			// While car_move is 1, motor input is zeroed every frame, holding the car at the pump.
			if (car_move == 1)
			{
				CarControllerV2.motorInput = 0;
			}
			if(Input.GetMouseButtonUp (0))
			{
				Ray myRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (myRay, out hit) && hit.collider.gameObject == ZAPRAVKIA_QUIT)
				{
					AudioSource.PlayClipAtPoint (ENGINE, Camera.main.transform.position);
					ZAPRAVKIA_WIN.SetActive (false);
					MOBILE_GUI.SetActive (true);
					WAYPOINTS_SYSTEM.SetActive (true);
					// in_station stays 1, so the window cannot reopen until the car leaves the
					// trigger.
					car_move = 0;
				}
			}
			if(Input.GetMouseButtonUp (0))
			{
				Ray myRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				// Same money and fuel conditions that brighten the text; for example, MONEY 30
				// with OIL_COST 18 leaves 12 after the click.
				if (Physics.Raycast (myRay, out hit) && hit.collider.gameObject == ZAPRAVKIA_FILL && TAXI_AI.MONEY >= OIL_COST && TAXI_AI.FUEL < 100)
				{
					AudioSource.PlayClipAtPoint (ENGINE, Camera.main.transform.position);
					TAXI_AI.MONEY = TAXI_AI.MONEY - OIL_COST;
					// This class never clears BUY_OIL.
					BUY_OIL = 1;
				}
			}
		}	
	}
	
	void  OnTriggerEnter ()
	{
		ZAPRAVKA_CLOS = Random.Range (0, 4);
	}
	
	void  OnTriggerExit (Collider car2)
	{
		if (car2.gameObject.tag != "Player") return;
		// Driving away from the closed window closes it.
		if (in_station == 3)
		{
			ZAPRAVKA_WIN_CLOSED.SetActive (false);
			MOBILE_GUI.SetActive (true);
			WAYPOINTS_SYSTEM.SetActive (true);
		}
		in_station = 0;
		car_move = 0;
	}
	
	void  OnTriggerStay (Collider car2)
	{
		if (ZAPRAVKA_CLOS != 1 && car2.gameObject.tag == "Player" && CarControllerV2.Speed < 0.3f && TAXI_AI.FUEL < 100 && in_station == 0 && TAXI_AI.new_CLIENT_SMS < 0.2f)
		{
			car_move = 1;
			in_station = 1;
			ZAPRAVKIA_WIN.SetActive (true);
			// The integer upper bound is exclusive, so the price is 10 to 24. It is rolled once
			// each time the window opens.
			OIL_COST = Random.Range (10, 25);
			OIL_CONSTT.GetComponent <TextMesh>().text = "10 L - " + OIL_COST + " $";
			WAYPOINTS_SYSTEM.SetActive (false);
			MOBILE_GUI.SetActive (false);
		}
		if (ZAPRAVKA_CLOS == 1 && car2.gameObject.tag == "Player" && CarControllerV2.Speed < 0.3f && in_station == 0 && TAXI_AI.new_CLIENT_SMS < 0.2f && TAXI_AI.FUEL < 100)
		{
			ZAPRAVKA_WIN_CLOSED.SetActive (true);
			car_move = 1;
			in_station = 3;
			WAYPOINTS_SYSTEM.SetActive (false);
			MOBILE_GUI.SetActive (false);
		}
	}
}
