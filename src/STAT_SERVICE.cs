/*
 * Shows the daily earnings board when the player's taxi stops inside this trigger after a
 * completed fare, and holds the car until the board is closed. OnTriggerStay opens the window and
 * sets car_move, and Update zeroes motor input while car_move is set. The quit button clears
 * car_move and sets in_home to -1 so the board stays closed until the car leaves, and
 * OnTriggerExit then resets both. Every 15th frame the player's total is printed and the five name
 * labels are placed in rank order by thresholds on TAXI_AI.ALL_BABLO.
 */
using UnityEngine;

public class STAT_SERVICE : MonoBehaviour 
{
	public Transform TAXI_1_NAME;
	public Transform TAXI_2_NAME;
	public Transform TAXI_3_NAME;
	public Transform TAXI_4_NAME;
	public Transform TAXI_5_NAME;
	public AudioClip ENGINE;
	public GameObject YOUR_TAXI_TEXT;
	public GameObject STAT_WIN; //Окно со статистикой
	public GameObject STAT_QUIT_BUTTON; //кнопка Отмены
	public GameObject MOBILE_GUI; //Мобильный интерфейс
	public GameObject WAYPOINTS_SYSTEM; //Система навигации
	private int car_move;
	
	/// <summary>
	/// 0 means the board may open, 1 means it is open, and -1 means the player closed it and the
	/// car has not yet left the trigger.
	/// </summary>
	public static int in_home;
	
	private RaycastHit hit;
	
	
	
	void Start () 
	{
	in_home = 0;
	}
	void OnTriggerExit(Collider car2)
	{
	if(car2.gameObject.tag != "Player") return;
	in_home = 0;
	car_move = 0;
	}
	
	void  OnTriggerStay (Collider car2)
	{
		// Requires the Player tag, speed below 0.3, new_CLIENT_SMS below 0.2 and COMPLETE_TAXI
		// equal to 1; in_home == 0 keeps the board from reopening on every physics step.
		if(car2.gameObject.tag == "Player" & CarControllerV2.Speed <0.3f & in_home == 0 & TAXI_AI.new_CLIENT_SMS<0.2f & TAXI_AI.COMPLETE_TAXI == 1)
		{
		car_move = 1;
		in_home = 1;
		STAT_WIN.SetActive(true);
		WAYPOINTS_SYSTEM.SetActive (false);
		MOBILE_GUI.SetActive (false);
		}
	}
	
	void Update () 
	{
		// Motor input is overwritten every frame while the board is open; in_home -1 lets the car
		// drive away.
		if(car_move == 1 && in_home != -1)
		{
		CarControllerV2.motorInput = 0;
		}
	
		if(Time.frameCount % 15 == 0)
		{
		YOUR_TAXI_TEXT.GetComponent<TextMesh>().text = TAXI_AI.ALL_BABLO+"$/24H";
		
		// The rows have fixed local Y positions of 0.36, 0.22, 0.08, -0.07 and -0.21, and the
		// checks run in rising order so the last match wins. Example: 4500 passes the 3100, 3800
		// and 4300 checks, which puts TAXI_5_NAME in second place.
		if(TAXI_AI.ALL_BABLO < 3100)
		{
		TAXI_1_NAME.transform.localPosition = new Vector3(-1.21f,0.36f,-1.320008f);
		TAXI_2_NAME.transform.localPosition = new Vector3(-1.21f,0.22f,-1.320008f);
		TAXI_3_NAME.transform.localPosition = new Vector3(-1.22f,0.08f,-1.320008f);
		TAXI_4_NAME.transform.localPosition = new Vector3(-1.21f,-0.07f,-1.320008f);
		TAXI_5_NAME.transform.localPosition = new Vector3(-1.21f,-0.21f,-1.320008f);
		}
		
		// Each higher threshold moves TAXI_5_NAME up one row and pushes the name it passes down
		// one row.
		if(TAXI_AI.ALL_BABLO > 3100)
		{
		TAXI_1_NAME.transform.localPosition = new Vector3(-1.21f,0.36f,-1.320008f);
		TAXI_2_NAME.transform.localPosition = new Vector3(-1.21f,0.22f,-1.320008f);
		TAXI_3_NAME.transform.localPosition = new Vector3(-1.22f,0.08f,-1.320008f);
		TAXI_5_NAME.transform.localPosition = new Vector3(-1.21f,-0.07f,-1.320008f);
		TAXI_4_NAME.transform.localPosition = new Vector3(-1.21f,-0.21f,-1.320008f);
		}
		
		if(TAXI_AI.ALL_BABLO > 3800)
		{
		TAXI_1_NAME.transform.localPosition = new Vector3(-1.21f,0.36f,-1.320008f);
		TAXI_2_NAME.transform.localPosition = new Vector3(-1.21f,0.22f,-1.320008f);
		TAXI_5_NAME.transform.localPosition = new Vector3(-1.22f,0.08f,-1.320008f);
		TAXI_3_NAME.transform.localPosition = new Vector3(-1.21f,-0.07f,-1.320008f);
		TAXI_4_NAME.transform.localPosition = new Vector3(-1.21f,-0.21f,-1.320008f);
		}
		
		if(TAXI_AI.ALL_BABLO > 4300)
		{
		TAXI_1_NAME.transform.localPosition = new Vector3(-1.21f,0.36f,-1.320008f);
		TAXI_5_NAME.transform.localPosition = new Vector3(-1.21f,0.22f,-1.320008f);
		TAXI_2_NAME.transform.localPosition = new Vector3(-1.22f,0.08f,-1.320008f);
		TAXI_3_NAME.transform.localPosition = new Vector3(-1.21f,-0.07f,-1.320008f);
		TAXI_4_NAME.transform.localPosition = new Vector3(-1.21f,-0.21f,-1.320008f);
		}
		
		if(TAXI_AI.ALL_BABLO > 5200)
		{
		TAXI_5_NAME.transform.localPosition = new Vector3(-1.21f,0.36f,-1.320008f);
		TAXI_1_NAME.transform.localPosition = new Vector3(-1.21f,0.22f,-1.320008f);
		TAXI_2_NAME.transform.localPosition = new Vector3(-1.22f,0.08f,-1.320008f);
		TAXI_3_NAME.transform.localPosition = new Vector3(-1.21f,-0.07f,-1.320008f);
		TAXI_4_NAME.transform.localPosition = new Vector3(-1.21f,-0.21f,-1.320008f);
		}
		}
		
	if (Input.GetMouseButtonUp(0))
	{
	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	if(Physics.Raycast(ray,out hit))
	{
	if(hit.collider.gameObject == STAT_QUIT_BUTTON)
		{
		AudioSource.PlayClipAtPoint(ENGINE, Camera.main.transform.position);
		STAT_WIN.SetActive(false);
		MOBILE_GUI.SetActive(true);
		WAYPOINTS_SYSTEM.SetActive (true);
		car_move = 0;
		// -1 stops OnTriggerStay from reopening the board while the car is still inside;
		// OnTriggerExit sets it back to 0.
		in_home = -1;
		}
	}
	}
	
	}
}
