/*
 * Runs a car dealership trigger zone. When the player's car stops inside it, the shop window opens
 * between hours 8 and 20, and a closed notice shows at other times. Either window hides the
 * waypoint system and mobile GUI and freezes motor input. While the shop is open, Update checks
 * each left-button release with a camera raycast against 3D button objects, to step through nine
 * models, buy the selected one or quit. Every tenth frame it also redraws the selected model with
 * its class, price and level requirement. The static in_shop value links these steps: 0 lets the
 * trigger open a window, 1 is the open shop, 2 the closed notice, and -1 blocks reopening until
 * the player leaves the trigger.
 */
using UnityEngine;
public class CARSHOP : MonoBehaviour 
{

    public GameObject NEED_LEVEL;
    public GameObject BUY_BUTTON;
    public GameObject CURRENT_CAR;
    public GameObject QUIT_BUTTON1;
    public GameObject BUY_BUTTON1;
    public GameObject CAR_CLASS;
    public GameObject CAR_COST;
    public GameObject CAR_LEFT;
    public GameObject CAR_RIGHT;
    public AudioClip ENGINE;
	public GameObject CAR1;
	public GameObject CAR2;
    public GameObject CAR3;
    public GameObject CAR4;
    public GameObject CAR5;
    public GameObject CAR6;
    public GameObject CAR7;
    public GameObject CAR8;
    public GameObject CAR9;
    public GameObject CARSHOP_WIN_CLOSED_OK;
    public GameObject CARSHOP_WIN_CLOSED;
    public GameObject CARSHOP_WIN;
    public GameObject MOBILE_GUI;
	public GameObject WAYPOINTS_SYSTEM;
    /// <summary>
    /// Selected model index from 1 to 9. The arrow handlers keep it in that range, and it picks
    /// which CARn is shown, which price and level apply and which purchase branch runs.
    /// </summary>
    private int car_list;
	/// <summary>
	/// Set to 1 while a window holds the car; Update then zeroes CarControllerV2.motorInput on
	/// every frame.
	/// </summary>
	private int car_move;
    /// <summary>
    /// 0 means no window is up, 1 the shop is open, 2 the closed notice is up, and -1 the player
    /// dismissed a window and is still inside the trigger.
    /// </summary>
    public static int in_shop;
    /// <summary>
    /// A value of 1 refuses the buy click. Every arrow step sets it, and so does the price check in
    /// the refresh; the refresh clears it when money suffices.
    /// </summary>
    private int buy_blocked;
	private RaycastHit hit ;
    void Start() 
	{
        // Only Start sets car_list, so the selected model carries over between visits; leaving the
        // trigger resets in_shop and car_move but not the selection.
        in_shop = 0;
        car_list = 1;
    }
	void  OnTriggerExit (Collider car2) 
	{
		// Only the player's car counts. Resetting in_shop to 0 here is what lets OnTriggerStay
		// open a window again after a -1 dismissal.
		if (car2.gameObject.tag != "Player") return;
		in_shop = 0;
		car_move = 0;
    }
		void  OnTriggerStay (Collider car2)
		{
			// Opens the shop only when the car is nearly stopped (speed under 0.3), no window is
			// up, TAXI_AI.new_CLIENT_SMS is under 0.2 and the hour is strictly between 8 and 20.
			// The non-short-circuit & evaluates every operand.
			if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 0.3f & in_shop == 0 & TAXI_AI.new_CLIENT_SMS < 0.2f & TOD_Sky.HOUR > 8f & TOD_Sky.HOUR < 20f) 
				{
					car_move = 1;
		        	in_shop = 1;
					CARSHOP_WIN_CLOSED.SetActive(false);
		        	CARSHOP_WIN.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(false);
					MOBILE_GUI.SetActive(false);
				}
			// Same test without the hour. If the first block ran, it has already set in_shop to 1,
			// so this block fires only outside shop hours and shows the closed notice with in_shop
			// 2. Example: at hour 21 the first test fails and this one passes; at hour 12 the
			// first passes and this one sees in_shop 1.
			if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 0.3f & in_shop == 0 & TAXI_AI.new_CLIENT_SMS < 0.2f) 
			{
				car_move = 1;
				in_shop = 2;
				CARSHOP_WIN_CLOSED.SetActive(true);
				WAYPOINTS_SYSTEM.SetActive(false);
				MOBILE_GUI.SetActive(false);
				
			}
		}
		/// <summary>
		/// Click handlers run in order: closed-notice OK, quit, then buy and the arrows (only while
		/// in_shop is 1). Quit and a successful buy return early, which skips that frame's display
		/// refresh.
		/// </summary>
		void  Update () {
			if (Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// The OK button is tested whatever in_shop is. Setting -1 stops OnTriggerStay from
				// reopening the notice while the car is still in the trigger.
				if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == CARSHOP_WIN_CLOSED_OK )
				{ 
					AudioSource.PlayClipAtPoint(ENGINE,Camera.main.transform.position);
					CARSHOP_WIN_CLOSED.SetActive(false);
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					car_move = 0;
					in_shop = -1;
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Hides every model and the shop window and restores the GUI. It uses -1 rather
				// than 0, so the shop does not reopen on the next trigger callback while the car
				// still sits inside.
				if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == QUIT_BUTTON1 )
				{ 
					AudioSource.PlayClipAtPoint(ENGINE,Camera.main.transform.position);
					CAR1.SetActive(false);
					CAR2. SetActive(false);
					CAR3.SetActive(false);
					CAR4.SetActive(false);
					CAR5.SetActive(false);
					CAR6.SetActive(false);
					CAR7.SetActive(false);
					CAR8.SetActive(false);
					CAR9.SetActive(false);
					CARSHOP_WIN.SetActive(false);
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					car_move = 0;
					in_shop = -1;
					return;
				}
				
			}
			// Holds the car still for as long as a window is up, because the zero is reapplied
			// every frame.
			if (car_move == 1)
			{
				CarControllerV2.motorInput = 0;
			}
			if (in_shop == 1) 
			{			
				if (Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// && binds looser than &, so after a hit the four remaining checks are
					// evaluated together. The click is refused while buy_blocked is 1, while the
					// level notice is visible, or when the selected model is already
					// TAXI_AI.CURRENT_CAR.
					if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == BUY_BUTTON1 & buy_blocked == 0 & !NEED_LEVEL.activeSelf & car_list != TAXI_AI.CURRENT_CAR )
					{ 
						AudioSource.PlayClipAtPoint(ENGINE,Camera.main.transform.position);
						// These two assignments happen before the model branch is chosen.
						TAXI_AI.ENGINE_START_DELAY = 0;
						CarControllerV2.canControls = true;
						// Branches 2 to 9 all take the same steps: record the model in
						// TAXI_AI.CURRENT_CAR and PlayerPrefs key CAR, subtract the price, set
						// TAXI_AI.ALPHA_WIN2 to 0.5, hide all models, close the shop and restore
						// the GUI. The prices 2500, 5000, 8500, 12000, 15500, 20000, 28000 and
						// 35000 match the COST text the refresh shows.
						if (car_list == 2)
						{
							TAXI_AI.CURRENT_CAR = 2;
							PlayerPrefs.SetInt("CAR",2);
							// Money is not compared here; the earlier buy_blocked check, set by
							// the refresh's price test, is what holds the purchase back. Example:
							// 3000 money buying model 2 leaves 500.
							TAXI_AI.MONEY -= 2500;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							// -1 keeps the trigger from reopening the shop until the player drives
							// out and back in.
							in_shop = -1;
							return;
						}
						if (car_list == 3)
						{
							TAXI_AI.CURRENT_CAR = 3;
							PlayerPrefs.SetInt("CAR",3);
							TAXI_AI.MONEY -= 5000;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 4)
						{
							TAXI_AI.CURRENT_CAR = 4;
							PlayerPrefs.SetInt("CAR",4);
							TAXI_AI.MONEY -= 8500;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 5)
						{
							TAXI_AI.CURRENT_CAR = 5;
							PlayerPrefs.SetInt("CAR",5);
							TAXI_AI.MONEY -= 12000;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 6)
						{
							TAXI_AI.CURRENT_CAR = 6;
							PlayerPrefs.SetInt("CAR",6);
							TAXI_AI.MONEY -= 15500;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 7)
						{
							TAXI_AI.CURRENT_CAR = 7;
							PlayerPrefs.SetInt("CAR",7);
							TAXI_AI.MONEY -= 20000;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 8)
						{
							TAXI_AI.CURRENT_CAR = 8;
							PlayerPrefs.SetInt("CAR",8);
							TAXI_AI.MONEY -= 28000;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}
						if (car_list == 9)
						{
							TAXI_AI.CURRENT_CAR = 9;
							PlayerPrefs.SetInt("CAR",9);
							TAXI_AI.MONEY -= 35000;
							TAXI_AI.ALPHA_WIN2 = 0.5f;
							CAR1.SetActive(false);
							CAR2. SetActive(false);
							CAR3.SetActive(false);
							CAR4.SetActive(false);
							CAR5.SetActive(false);
							CAR6.SetActive(false);
							CAR7.SetActive(false);
							CAR8.SetActive(false);
							CAR9.SetActive(false);
							CARSHOP_WIN.SetActive(false);
							MOBILE_GUI.SetActive(true);
							WAYPOINTS_SYSTEM.SetActive(true);
							car_move = 0;
							in_shop = -1;
							return;
						}

					}
				}
			if (Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit) )
				{  
					// Stepping right stops at 9. Setting buy_blocked makes a buy click wait for
					// the next refresh to check the new model's level and price. A step on frame
					// 23, for example, stays blocked until the refresh on frame 30.
					if (hit.collider.gameObject == CAR_RIGHT && car_list < 9 )
					{
						AudioSource.PlayClipAtPoint(ENGINE,Camera.main.transform.position);
						car_list++;
						buy_blocked = 1;
					}
				}	
			
				// A second raycast on the same click. The ray hits a single collider, so at most
				// one step happens per release.
				if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == CAR_LEFT && car_list > 1 )
				{
					AudioSource.PlayClipAtPoint(ENGINE,Camera.main.transform.position);
					car_list--;			
					buy_blocked = 1;
				}
			}
		}
			// While the shop is open, every tenth frame rebuilds the display from scratch. The GUI
			// is hidden again and all models are hidden, then only the selected model's block
			// below shows its car and sets texts, level notice, button alpha and buy_blocked.
			// Texts are English unless Application.loadedLevel is 2, where Russian strings replace
			// them.
			if (Time.frameCount % 10 == 0 && in_shop == 1)
			 
			{
				WAYPOINTS_SYSTEM.SetActive(false);
				MOBILE_GUI.SetActive(false);
				// Hiding all nine first means only the selected model is left visible after the
				// block below, even right after an arrow step.
				CAR1.SetActive (false);
				CAR2. SetActive (false);
				CAR3.SetActive (false);
				CAR4.SetActive (false);
				CAR5.SetActive (false);
				CAR6.SetActive (false);
				CAR7.SetActive (false);
				CAR8.SetActive (false);
				CAR9.SetActive (false);
				
				// Model 1 has no level or price check. The level notice is hidden, the buy button
				// stays at alpha 0.3, and buy_blocked keeps whatever value it had.
				if (car_list == 1)
				{
					NEED_LEVEL.SetActive(false);
					BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					if(TAXI_AI.CURRENT_CAR == 1)
					{
						CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
						CURRENT_CAR.SetActive(false);
			   		}
			  		CAR1.SetActive (true);
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: ECONOMY";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 900 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Эконом";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 900 $";
					}
				}
				if (car_list == 2)
				{
					// The level test runs first and the money test second, so the money test's
					// buy_blocked wins. Alpha 0.9 survives only when both level and money suffice.
					// A low level never sets buy_blocked to 1; the visible NEED_LEVEL object is
					// what blocks the buy click.
					if(TAXI_AI.CURRENT_LEVEL < 3)
					{
						NEED_LEVEL.SetActive(true);
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 3!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 3 уровень!";
						}
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						NEED_LEVEL.SetActive(false);
					}
					// Example: with 2500 money exactly, < 2500 is false, so buy_blocked becomes 0.
					if(TAXI_AI.MONEY < 2500)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 2)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					// The current-car test runs last, so it dims the button even when level and
					// money are enough. The buy click is refused on its own, by comparing car_list
					// with TAXI_AI.CURRENT_CAR.
					if(TAXI_AI.CURRENT_CAR == 2)
					{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
						CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
						CURRENT_CAR.SetActive(false);
			   		}
					CAR2. SetActive (true);
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: ECONOMY";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 2500 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Эконом";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 2500 $";
					}
				}
				if (car_list == 3)
				{
					// Model 3 with level 6 and 4000 money: the level passes (notice hidden, alpha
					// 0.9, buy_blocked 0), then money fails, so buy_blocked becomes 1 and alpha
					// drops to 0.3.
					if(TAXI_AI.CURRENT_LEVEL < 5)
					{
						NEED_LEVEL.SetActive(true);
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 5!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 5 уровень!";
						}
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 5000)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 4)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					if(TAXI_AI.CURRENT_CAR == 3)
			    	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			     		CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
			     		CURRENT_CAR.SetActive(false);
			   		}
					CAR3. SetActive (true);
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: ECONOMY";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 5000 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Эконом";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 5000 $";
					}
				}
				if (car_list == 4)
				{
					// Required levels rise 3, 5, 8, 10, 13, 15, 18, 20 for models 2 to 9. Here < 8
					// and the > 7 in the money branch both mean level 8 or higher.
					if(TAXI_AI.CURRENT_LEVEL < 8)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 8!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 8 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 8500)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 7)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					if(TAXI_AI.CURRENT_CAR == 4)
			    	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			     		CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
			     		CURRENT_CAR.SetActive(false);
			   		}
					CAR4. SetActive (true);
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: STANDART";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 8500 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Стандарт";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 8500 $";
					}
				}
				if (car_list == 5)
				{
					if(TAXI_AI.CURRENT_LEVEL < 10)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 10!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 10 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					// For model 5 the money branch is else-if. buy_blocked is cleared only when
					// money is enough and the level is at least 10; otherwise it keeps the value
					// it had before this test.
					if(TAXI_AI.MONEY < 12000)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else if(TAXI_AI.CURRENT_LEVEL > 9)
					{
							buy_blocked = 0;
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
			    	if(TAXI_AI.CURRENT_CAR == 5)
			    	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			     		CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
			     		CURRENT_CAR.SetActive(false);
			   		}
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: STANDART";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 12000 $";
					CAR5. SetActive (true);
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Стандарт";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 12000 $";
					}
				}
				if (car_list == 6)
				{
					if(TAXI_AI.CURRENT_LEVEL < 13)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 13!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 13 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 15500)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 12)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					if(TAXI_AI.CURRENT_CAR == 6)
			    	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			     		CURRENT_CAR.SetActive(true);
					}
			    	else
			    	{
			     		CURRENT_CAR.SetActive(false);
			   		}
					// CLASS text follows tiers: economy for models 1 to 3, standard for 4 and 5,
					// sport for 6 and 7, business for 8 and elite for 9.
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: SPORT";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 15500 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Спорт";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 15500 $";
					}
					CAR6. SetActive (true);
				}
				if (car_list == 7)
				{
					if(TAXI_AI.CURRENT_LEVEL < 15)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 15!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 15 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 20000)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 14)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					if(TAXI_AI.CURRENT_CAR == 7)
			     	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			      		CURRENT_CAR.SetActive(true);
					}
			     	else
			    	{
			      		CURRENT_CAR.SetActive(false);
			   		}
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: SPORT";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 20000 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Спорт";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 20000 $";
					}
					CAR7. SetActive (true);
				}
				if (car_list == 8)
				{
					if(TAXI_AI.CURRENT_LEVEL < 18)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 18!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 18 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 28000)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 17)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
			    	if(TAXI_AI.CURRENT_CAR == 8)
			     	{
						CURRENT_CAR.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
			     	else
			    	{
			      		CURRENT_CAR.SetActive(false);
			   		}
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: BUISNESS";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 28000 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Бизнес";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 28000 $";
					}
					CAR8. SetActive (true);
				}
				if (car_list == 9)
				{
					// With level 20 and exactly 35000 money, both strict < tests fail, so the
					// notice is hidden, buy_blocked is 0 and the button shows at 0.9 unless model
					// 9 is already the current car.
					if(TAXI_AI.CURRENT_LEVEL < 20)
					{
						NEED_LEVEL.GetComponent<TextMesh>().text = "You Need A Level 20!";
					    if( Application.loadedLevel == 2)
				        {
							NEED_LEVEL.GetComponent<TextMesh>().text = "Вам необходим 20 уровень!";
						}
						NEED_LEVEL.SetActive(true);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						NEED_LEVEL.SetActive(false);
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
					}
					if(TAXI_AI.MONEY < 35000)
					{
						buy_blocked = 1;
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
					}
					else
					{
						buy_blocked = 0;
						if(TAXI_AI.CURRENT_LEVEL > 19)
						{
							BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.9f);
						}
					}
					if(TAXI_AI.CURRENT_CAR == 9)
			     	{
						BUY_BUTTON.GetComponent<TextMesh>().color = new Color(0,223,255,0.3f);
			     		CURRENT_CAR.SetActive(true);
					}
			     	else
			    	{
			     		CURRENT_CAR.SetActive(false);
			   		}
					CAR_CLASS.GetComponent<TextMesh>().text = "CLASS: ELITE";
					CAR_COST.GetComponent<TextMesh>().text = "COST: 35000 $";
					if( Application.loadedLevel == 2)
				    {
						CAR_CLASS.GetComponent<TextMesh>().text = "Класс: Элита";
						CAR_COST.GetComponent<TextMesh>().text = "Цена: 35000 $";
					}
					CAR9. SetActive (true);
				}
			}
		} 
}
