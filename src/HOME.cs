/*
 * When the Player halts in this trigger with TAXI_AI.COMPLETE_TAXI at 1 and new_CLIENT_SMS below
 * 0.2, opens HOME_WIN, hides the waypoints and mobile GUI and holds the car still. From that
 * window a click on RETURN_GAME resumes driving, SAVE_GAME writes progress to PlayerPrefs and
 * shows GAME_SAVED_WIN, and GAME_SAVED_OK goes back from that message to HOME_WIN.
 */
using UnityEngine;

public class HOME : MonoBehaviour {

	public GameObject GAME_SAVED_WIN;
	public GameObject GAME_SAVED_OK;
	public GameObject SAVE_GAME;
	public GameObject RETURN_GAME;
	public GameObject QUIT_GAME;
	public GameObject HOME_WIN;
	public GameObject MOBILE_GUI;
	public GameObject WAYPOINTS_SYSTEM;
	private int car_move;
	/// <summary>
	/// 0 means the window may open, 1 that it is open, and -1 that it was closed with RETURN_GAME;
	/// -1 blocks reopening until the Player leaves the trigger.
	/// </summary>
	public static int in_home;
	private RaycastHit hit;
	void Start () {
		in_home=0;

	}

	void OnTriggerExit(Collider car2){
		if(car2.gameObject.tag != "Player") return;
		in_home=0;
		car_move=0;
	}


	void OnTriggerStay(Collider car2){
		if(car2.gameObject.tag == "Player"&&CarControllerV2.Speed<0.3f&&in_home==0&&TAXI_AI.new_CLIENT_SMS<0.2f && TAXI_AI.COMPLETE_TAXI==1) {
			car_move=1;
			in_home=1;
			HOME_WIN.SetActive(true);
			WAYPOINTS_SYSTEM.SetActive(false);
			MOBILE_GUI.SetActive(false);

		}
	}
	// Update is called once per frame
		void Update () {
		// Keeps the car from driving off while the window is open by zeroing motor input each
		// frame.
		if (car_move==1 && (in_home !=-1)) {
			CarControllerV2.motorInput = 0.0f;
		}


		if (Input.GetMouseButtonUp (0))	{


			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit) && hit.collider.gameObject==RETURN_GAME)
			{
				HOME_WIN.SetActive(false);
				MOBILE_GUI.SetActive(true);
				WAYPOINTS_SYSTEM.SetActive(true);
				car_move=0;
				in_home=-1;
				return;

			}
		}

		if (Input.GetMouseButtonUp (0))	{
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit) && hit.collider.gameObject==SAVE_GAME)
			{
				PASSENGER_AI_2.KKL = 1;
				GAME_SAVED_WIN.SetActive(true);
				HOME_WIN.SetActive(false);
				// Each value is stored under its own key; TIME is kept as a float hour from
				// TOD_Sky, the rest as ints.
				PlayerPrefs.SetInt("CONTINUE",1);
				PlayerPrefs.SetInt("MONEY",TAXI_AI.MONEY);
				PlayerPrefs.SetInt("FUEL",TAXI_AI.FUEL);
				PlayerPrefs.SetInt("CAR",TAXI_AI.CURRENT_CAR);
				PlayerPrefs.SetInt("LEVEL",TAXI_AI.CURRENT_LEVEL);
				PlayerPrefs.SetInt("CURRENT_PROGRESS",TAXI_AI.CURRENT_PROGRESS);
				PlayerPrefs.SetFloat("TIME",TOD_Sky.HOUR);
				PlayerPrefs.SetInt("TAXI_BUYED",TAXI_AI.TAXI_BUYED);
				PlayerPrefs.SetInt("WEATHER_STATUS",WEATHER.WEATHER_MODE);
				return;
				
				
				
				
			}		}
		
		if (Input.GetMouseButtonUp (0))	{
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit) && hit.collider.gameObject==GAME_SAVED_OK)
			{
				GAME_SAVED_WIN.SetActive(false);
				HOME_WIN.SetActive(true);

				
				
				
			}
		}
		
	}
}
