/*
 * Runs a taxi-service stop. When the player's car stops inside this trigger it holds the car and
 * opens one of two panels: the service menu if TAXI_AI.TAXI_BUYED is 1, or a purchase panel if it
 * is 0. Update handles clicks by raycasting from the mouse on release and comparing the hit object
 * with each button. Those clicks switch panels, page through 15 drivers with LIST, hire drivers
 * for money and save hires to PlayerPrefs. PROVERKA_TAKSISTOV turns the saved hire flags into the
 * shared TAXI_AI totals, and every 15th frame Update redraws the statistics and the hiring page
 * from them. The static in_service and the car_move field link the trigger callbacks to Update.
 */
using UnityEngine;

public class TAXI_SERVICE : MonoBehaviour {

/// <summary>
/// Static, so shared by every instance. 0 lets OnTriggerStay open a panel, 1 means the service menu
/// was opened and 2 means the purchase path was opened. Each close or buy button sets -1, which
/// keeps OnTriggerStay from reopening a panel until OnTriggerExit sets it back to 0 when the player
/// drives out.
/// </summary>
public static int in_service;
/// <summary>
/// Set to 1 while a panel opened by OnTriggerStay is up; Update then zeroes
/// CarControllerV2.motorInput on every frame. The close and buy buttons and OnTriggerExit set it
/// back to 0.
/// </summary>
private int car_move;

/// <summary>
/// Indexed by LIST-1. Update addresses indices 0 to 14 directly, so the array must hold at least 15
/// objects.
/// </summary>
public GameObject[] FACE;

public GameObject TAXI_STAT_POS_TEXT;
public GameObject TAXI_STAT_HIRED_TEXT;
public GameObject TAXI_STAT_TOT_TEXT;

public GameObject TAXI_WIN_FIND_CLOSED;
public GameObject TAXI_WIN_FIND_CLOSED_BACK;

public GameObject TAXI_STAT_QUIT;
public GameObject TAXI_STAT_WIN;
public AudioClip SMS;
public GameObject TAXI_WIN_CLOSED_NEED_QUIT;
public GameObject TAXI_WIN_CLOSED_NEED;
public GameObject TAXI_WIN_CLOSED_QUIT;
public GameObject TAXI_WIN_CLOSED;
public GameObject TAXI_WIN_CLOSED_BUY;
public GameObject TAXI_WIN;

public GameObject BUTTON_LEFT;
public GameObject BUTTON_RIGHT;
public GameObject BUTTON_FIND;
public GameObject BUTTON_FIND_BACK;
public GameObject BUTTON_STATISTIC;
public GameObject BUTTON_QUIT;
public GameObject HIRE_TEXT;

public GameObject TAXI_WIN_FIND;
public GameObject WAYPOINTS_SYSTEM;
public GameObject MOBILE_GUI;
public GameObject BUYED_ICON;

/// <summary>
/// Current hiring page, kept between 1 and 15 by the left and right buttons. It selects which
/// TAKSIST flag, price and FACE entry apply.
/// </summary>
private int LIST;

/// <summary>
/// Hire flags mirrored from the PlayerPrefs keys TAKSIST_1 to TAKSIST_15; 1 means hired, and a
/// missing key reads as 0.
/// </summary>
private int TAKSIST1;
private int TAKSIST2;
private int TAKSIST3;
private int TAKSIST4;
private int TAKSIST5;
private int TAKSIST6;
private int TAKSIST7;
private int TAKSIST8;
private int TAKSIST9;
private int TAKSIST10;
private int TAKSIST11;
private int TAKSIST12;
private int TAKSIST13;
private int TAKSIST14;
private int TAKSIST15;

/// <summary>
/// Shared by every click check in Update; each check overwrites it with its own raycast.
/// </summary>
private RaycastHit hit;








/// <summary>
/// in_service is static and survives a scene reload, so it is cleared here. PROVERKA_TAKSISTOV
/// reads the same flags again, so its call alone would also set them.
/// </summary>
void Start (){
		in_service=0;
		
		
		TAKSIST1=PlayerPrefs.GetInt("TAKSIST_1");
		TAKSIST2=PlayerPrefs.GetInt("TAKSIST_2");
		TAKSIST3=PlayerPrefs.GetInt("TAKSIST_3");
		TAKSIST4=PlayerPrefs.GetInt("TAKSIST_4");
		TAKSIST5=PlayerPrefs.GetInt("TAKSIST_5");
		TAKSIST6=PlayerPrefs.GetInt("TAKSIST_6");
		TAKSIST7=PlayerPrefs.GetInt("TAKSIST_7");
		TAKSIST8=PlayerPrefs.GetInt("TAKSIST_8");
		TAKSIST9=PlayerPrefs.GetInt("TAKSIST_9");
		TAKSIST10=PlayerPrefs.GetInt("TAKSIST_10");
		TAKSIST11=PlayerPrefs.GetInt("TAKSIST_11");
		TAKSIST12=PlayerPrefs.GetInt("TAKSIST_12");
		TAKSIST13=PlayerPrefs.GetInt("TAKSIST_13");
		TAKSIST14=PlayerPrefs.GetInt("TAKSIST_14");
		TAKSIST15=PlayerPrefs.GetInt("TAKSIST_15");
		
		// Every load opens the hiring list on its first page.
		LIST=1;
		
		PROVERKA_TAKSISTOV();
}

/// <summary>
/// Leaving the trigger re-arms the stop: in_service returns to 0 so the next halt can open a panel,
/// and car_move returns to 0 so Update stops zeroing motorInput.
/// </summary>
void OnTriggerExit (Collider car2){
		
		if(car2.gameObject.tag!="Player") return;
		in_service = 0;
		car_move = 0;
}


/// <summary>
/// Rebuilds the totals from scratch: it clears them, rereads every flag from PlayerPrefs, adds a
/// fixed income for each hired driver and counts the hires. It is called from Start and after each
/// successful hire.
/// </summary>
void PROVERKA_TAKSISTOV(){
		
		
		// The additions below accumulate, so without this reset each call would add the same
		// incomes on top of the previous totals.
		TAXI_AI.TAKSIST_BABLO=0;
		TAXI_AI.ALL_BABLO=0;
		TAXI_AI.HIRED=0;
		
		TAKSIST1=PlayerPrefs.GetInt("TAKSIST_1");
		TAKSIST2=PlayerPrefs.GetInt("TAKSIST_2");
		TAKSIST3=PlayerPrefs.GetInt("TAKSIST_3");
		TAKSIST4=PlayerPrefs.GetInt("TAKSIST_4");
		TAKSIST5=PlayerPrefs.GetInt("TAKSIST_5");
		TAKSIST6=PlayerPrefs.GetInt("TAKSIST_6");
		TAKSIST7=PlayerPrefs.GetInt("TAKSIST_7");
		TAKSIST8=PlayerPrefs.GetInt("TAKSIST_8");
		TAKSIST9=PlayerPrefs.GetInt("TAKSIST_9");
		TAKSIST10=PlayerPrefs.GetInt("TAKSIST_10");
		TAKSIST11=PlayerPrefs.GetInt("TAKSIST_11");
		TAKSIST12=PlayerPrefs.GetInt("TAKSIST_12");
		TAKSIST13=PlayerPrefs.GetInt("TAKSIST_13");
		TAKSIST14=PlayerPrefs.GetInt("TAKSIST_14");
		TAKSIST15=PlayerPrefs.GetInt("TAKSIST_15");
		
		
		// Incomes rise by page, from 25 up to 210; all 15 hired give 1463 with HIRED at 15. For
		// example, drivers 1 and 3 alone give 25+38=63 with HIRED at 2.
		if(TAKSIST1==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+25;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST2==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+30;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST3==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+38;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST4==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+45;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST5==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+56;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST6==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+65;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST7==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+80;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST8==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+87;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST9==1){
		
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+95;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST10==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+118;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST11==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+129;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST12==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+140;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST13==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+165;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST14==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+180;
			
			TAXI_AI.HIRED++;
		}
		
		if(TAKSIST15==1){
			
			TAXI_AI.TAKSIST_BABLO=TAXI_AI.TAKSIST_BABLO+210;
			
			TAXI_AI.HIRED++;
		}
		
		
		// Fourfold income; the 63 from the example above gives 252.
		TAXI_AI.ALL_BABLO=TAXI_AI.TAKSIST_BABLO*4;
		
		// Needs TAKSIST_BABLO of at least 576. Drivers 10 to 14 give 118+129+140+165+180=732, and
		// 732 times 4 is 2928, which sets the flag. Nothing here clears WIN_GAME, so a later lower
		// total leaves it at 1.
		if(TAXI_AI.ALL_BABLO>2300 && TAXI_AI.WIN_GAME==0){
			
			TAXI_AI.WIN_GAME=1;
		}
		
}



/// <summary>
/// OnTriggerStay runs on every physics step while the collider stays inside. Both branches move
/// in_service away from 0, so a panel opens only once per visit.
/// </summary>
void OnTriggerStay (Collider car2){
		
		
		
		// Owned path. The car must be slower than 0.3 and TAXI_AI.new_CLIENT_SMS must be below
		// 0.2. The service menu replaces both purchase panels, and the waypoint and mobile GUI
		// objects are hidden while it shows.
		if(car2.gameObject.tag=="Player" && CarControllerV2.Speed<0.3f && in_service==0 && TAXI_AI.new_CLIENT_SMS<0.2f && TAXI_AI.TAXI_BUYED==1){
				car_move=1;
		
				in_service=1;
				
				TAXI_WIN_CLOSED_NEED.SetActive(false);
				TAXI_WIN_CLOSED.SetActive(false);
				TAXI_WIN.SetActive(true);
				
				
				WAYPOINTS_SYSTEM.SetActive(false);
				MOBILE_GUI.SetActive(false);
		}
		
		// Purchase path. The first branch has already set in_service to 1 when it fires, so both
		// branches cannot run in the same call.
		if(car2.gameObject.tag=="Player" && CarControllerV2.Speed<0.3f && in_service==0 && TAXI_AI.new_CLIENT_SMS<0.2f && TAXI_AI.TAXI_BUYED==0){
				car_move=1;
		
				in_service=2;
				
				// The buy panel is shown first, then swapped for TAXI_WIN_CLOSED_NEED if either
				// requirement fails. So it stays only when MONEY is at least 5000 and
				// CURRENT_LEVEL is at least 5. For example, 6000 money at level 4 shows the NEED
				// panel.
				TAXI_WIN_CLOSED.SetActive(true);
				
				if(TAXI_AI.MONEY<5000){
					
					TAXI_WIN_CLOSED_NEED.SetActive(true);
					TAXI_WIN_CLOSED.SetActive(false);
				}
				
				if(TAXI_AI.CURRENT_LEVEL<5){
					
					TAXI_WIN_CLOSED_NEED.SetActive(true);
					TAXI_WIN_CLOSED.SetActive(false);
				}
				
				
				
				WAYPOINTS_SYSTEM.SetActive(false);
				MOBILE_GUI.SetActive(false);
		}
		
		
		
}




/// <summary>
/// Each click block below casts its own ray. A block that ends in return also skips every later
/// block for that frame, including the 15-frame refresh and the motorInput hold.
/// </summary>
void Update () {
		
		// The statistics button swaps the service menu for the statistics panel.
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	if(hit.collider.gameObject==BUTTON_STATISTIC){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					TAXI_WIN.SetActive(false);
					TAXI_STAT_WIN.SetActive(true);
					return;
				}
			}
		}
		
		
		// Leaves statistics and shows the service menu again.
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	if(hit.collider.gameObject==TAXI_STAT_QUIT){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					TAXI_WIN.SetActive(true);
					TAXI_STAT_WIN.SetActive(false);
					return;
				}
			}
		}
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// BUYED_ICON belongs to the hiring page, so it is hidden when leaving that page.
		   	 	if(hit.collider.gameObject==BUTTON_FIND_BACK){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					BUYED_ICON.SetActive(false);
					
					TAXI_WIN_FIND.SetActive(false);
					TAXI_WIN.SetActive(true);
					
					TAXI_WIN_FIND_CLOSED.SetActive(false);
					return;
				}
			}
		}
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// The LIST<15 guard keeps the page in range. There is no return, so the same click
		   	 	// still reaches the checks below.
		   	 	if(hit.collider.gameObject==BUTTON_RIGHT && LIST<15){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					LIST=LIST+1;
					
					MOBILE_GUI.SetActive(false);
					
				}
			}
		}
		
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	if(hit.collider.gameObject==BUTTON_LEFT && LIST>1){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					LIST=LIST-1;
					MOBILE_GUI.SetActive(false);
				}
			}
		}
		
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// The sound plays on every click of the hire text, even when none of the
		   	 	// conditions below matches.
		   	 	if(hit.collider.gameObject==HIRE_TEXT){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					
					// LIST is fixed during the click, so at most one of these blocks can match.
					// Each one checks the page's price and that the driver isn't hired yet, which
					// stops a second payment. For example, LIST 3 with 1500 money leaves 300 and
					// saves TAKSIST_3 as 1.
					if(LIST==1 && TAXI_AI.MONEY>=500 && TAKSIST1==0){
						TAKSIST1=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-500;
						PlayerPrefs.SetInt("TAKSIST_1",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==2 && TAXI_AI.MONEY>=800 && TAKSIST2==0){
						TAKSIST2=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-800;
						PlayerPrefs.SetInt("TAKSIST_2",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==3 && TAXI_AI.MONEY>=1200 && TAKSIST3==0){
						TAKSIST3=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-1200;
						PlayerPrefs.SetInt("TAKSIST_3",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==4 && TAXI_AI.MONEY>=1500 && TAKSIST4==0){
						TAKSIST4=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-1500;
						PlayerPrefs.SetInt("TAKSIST_4",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==5 && TAXI_AI.MONEY>=2000 && TAKSIST5==0){
						TAKSIST5=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-2000;
						PlayerPrefs.SetInt("TAKSIST_5",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==6 && TAXI_AI.MONEY>=2600 && TAKSIST6==0){
						TAKSIST6=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-2600;
						PlayerPrefs.SetInt("TAKSIST_6",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==7 && TAXI_AI.MONEY>=3000 && TAKSIST7==0){
						TAKSIST7=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-3000;
						PlayerPrefs.SetInt("TAKSIST_7",1);
						PROVERKA_TAKSISTOV();
					}
					// The saved PlayerPrefs key is what marks these pages as hired. The
					// PROVERKA_TAKSISTOV call that follows reloads every TAKSIST field from the
					// keys, so the flag for the current page reads 1 afterwards.
					if(LIST==8 && TAXI_AI.MONEY>=4000 && TAKSIST8==0){
						TAKSIST1=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-4000;
						PlayerPrefs.SetInt("TAKSIST_8",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==9 && TAXI_AI.MONEY>=5200 && TAKSIST9==0){
						TAKSIST8=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-5200;
						PlayerPrefs.SetInt("TAKSIST_9",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==10 && TAXI_AI.MONEY>=6200 && TAKSIST10==0){
						TAKSIST9=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-6200;
						PlayerPrefs.SetInt("TAKSIST_10",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==11 && TAXI_AI.MONEY>=7000 && TAKSIST11==0){
						TAKSIST10=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-7000;
						PlayerPrefs.SetInt("TAKSIST_11",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==12 && TAXI_AI.MONEY>=8700 && TAKSIST12==0){
						TAKSIST11=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-8700;
						PlayerPrefs.SetInt("TAKSIST_12",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==13 && TAXI_AI.MONEY>=9800 && TAKSIST13==0){
						TAKSIST12=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-9800;
						PlayerPrefs.SetInt("TAKSIST_13",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==14 && TAXI_AI.MONEY>=11000 && TAKSIST14==0){
						TAKSIST13=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-11000;
						PlayerPrefs.SetInt("TAKSIST_14",1);
						PROVERKA_TAKSISTOV();
					}
					if(LIST==15 && TAXI_AI.MONEY>=15000 && TAKSIST15==0){
						TAKSIST14=1;
						TAXI_AI.MONEY=TAXI_AI.MONEY-15000;
						PlayerPrefs.SetInt("TAKSIST_15",1);
						PROVERKA_TAKSISTOV();
					}
					
				}
			}
		}
		
		
		
		
		
		
		
		
		// Redraws only on every 15th frame, so text, colours and the shown face can lag a click by
		// up to 14 frames.
		if(Time.frameCount%15==0){
			// The two ints are added before the string is joined. With the values from
			// PROVERKA_TAKSISTOV this shows five times TAKSIST_BABLO; an income of 63 shows "315
			// $".
			TAXI_STAT_TOT_TEXT.GetComponent<TextMesh>().text=TAXI_AI.ALL_BABLO+TAXI_AI.TAKSIST_BABLO+" $";
			TAXI_STAT_HIRED_TEXT.GetComponent<TextMesh>().text=TAXI_AI.HIRED+" is 15";
			
			// Later checks overwrite earlier ones, so the highest threshold passed wins. 4500
			// shows "2 is 5", and all 15 drivers hired (5852) shows "1 is 5".
			if(TAXI_AI.ALL_BABLO<3100){
				TAXI_STAT_POS_TEXT.GetComponent<TextMesh>().text ="5 is 5";
			}
			if(TAXI_AI.ALL_BABLO>3100){
				TAXI_STAT_POS_TEXT.GetComponent<TextMesh>().text ="4 is 5";
			}
			if(TAXI_AI.ALL_BABLO>3800){
				TAXI_STAT_POS_TEXT.GetComponent<TextMesh>().text ="3 is 5";
			}
			if(TAXI_AI.ALL_BABLO>4300){
				TAXI_STAT_POS_TEXT.GetComponent<TextMesh>().text ="2 is 5";
			}
			if(TAXI_AI.ALL_BABLO>5200){
				TAXI_STAT_POS_TEXT.GetComponent<TextMesh>().text ="1 is 5";
			}
			
			
			// Updated only while the hiring page is visible: every face is hidden first, then only
			// the one for LIST is turned back on.
			if(TAXI_WIN_FIND.activeInHierarchy==true){
					
					FACE[0].SetActive(false);
					FACE[1].SetActive(false);
					FACE[2].SetActive(false);
					FACE[3].SetActive(false);
					FACE[4].SetActive(false);
					FACE[5].SetActive(false);
					FACE[6].SetActive(false);
					FACE[7].SetActive(false);
					FACE[8].SetActive(false);
					FACE[9].SetActive(false);
					FACE[10].SetActive(false);
					FACE[11].SetActive(false);
					FACE[12].SetActive(false);
					FACE[13].SetActive(false);
					FACE[14].SetActive(false);
				
			// Each page block follows one pattern. BUYED_ICON shows whether the driver is hired.
			// HIRE_TEXT alpha is 0.8 when MONEY covers the same price the hire click charges, and
			// 0.3 otherwise.
			if(LIST==1){
					if(TAKSIST1==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
					
					if(TAXI_AI.MONEY>=500){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					// This runs after the affordability check, so a hired driver's HIRE_TEXT stays
					// dim even when money is enough. For example, 700 money shows page 1 bright
					// only while TAKSIST1 is 0.
					if(TAKSIST1==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[0].SetActive(true);
			}
					
			if(LIST==2){
					if(TAKSIST2==1){
						
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=800){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST2==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[1].SetActive(true);
			}
			
				
			if(LIST==3){
					if(TAKSIST3==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=1200){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST3==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[2].SetActive(true);
			}	
			
					
			if(LIST==4){
					if(TAKSIST4==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=1500){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST4==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[3].SetActive(true);
			}
					
			if(LIST==5){
					if(TAKSIST5==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=2000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST5==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[4].SetActive(true);
			}
					
			if(LIST==6){
					if(TAKSIST6==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=2600){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST6==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[5].SetActive(true);
			}		
					
			if(LIST==7){
					if(TAKSIST7==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=3000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST7==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[6].SetActive(true);
			}
			
					
			if(LIST==8){
					if(TAKSIST8==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=4000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST8==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[7].SetActive(true);
			}
					
			if(LIST==9){
					if(TAKSIST9==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=5200){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST9==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[8].SetActive(true);
			}
					
			if(LIST==10){
					if(TAKSIST10==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=6200){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST10==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[9].SetActive(true);
			}
					
			if(LIST==11){
					if(TAKSIST11==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=7000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST11==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[10].SetActive(true);
			}
					
			if(LIST==12){
					if(TAKSIST12==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=8700){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST12==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[11].SetActive(true);
			}
					
			if(LIST==13){
					if(TAKSIST13==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=9800){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST13==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[12].SetActive(true);
			}
					
			if(LIST==14){
					if(TAKSIST14==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=11000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST14==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[13].SetActive(true);
			}
					
			if(LIST==15){
					if(TAKSIST15==1){
						BUYED_ICON.SetActive(true);
					}
					else{
						BUYED_ICON.SetActive(false);
					}
			
					if(TAXI_AI.MONEY>=15000){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.8f);
					}
			
					else{
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					if(TAKSIST15==1){
						HIRE_TEXT.GetComponent<TextMesh>().color =  new Color (0, 108, 255, 0.3f);
					}
					FACE[14].SetActive(true);
			}
					
			
		}
		
			// The buy button's tint follows the 5000 price whatever panel is showing. It is still
			// inside the 15-frame block.
			if(TAXI_AI.MONEY >=5000){
				TAXI_WIN_CLOSED_BUY.GetComponent<TextMesh>().color =  new Color (0, 223, 255, 0.8f);
			}
			
			else{
				TAXI_WIN_CLOSED_BUY.GetComponent<TextMesh>().color =  new Color (0, 223, 255, 0.3f);
			}
		
		
		}
		
		// Zeroed on every frame while a panel is open, so throttle input can't move the car during
		// the visit.
		if(car_move==1){
		
		CarControllerV2.motorInput=0;
		}
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// The hiring page replaces the service menu and takes the screen without the
		   	 	// mobile GUI and waypoints.
		   	 	if(hit.collider.gameObject==BUTTON_FIND){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					MOBILE_GUI.SetActive(false);
					WAYPOINTS_SYSTEM.SetActive(false);
					
					
					// Random.Range with int arguments excludes the upper bound and returns 0 to 4.
					// So one press in five shows TAXI_WIN_FIND_CLOSED instead of the hiring page.
					if(Random.Range(0,5)==1){
						TAXI_WIN_FIND_CLOSED.SetActive(true);
						TAXI_WIN.SetActive(false);
						TAXI_WIN_FIND.SetActive(false);
					}else{
						
						TAXI_WIN_FIND_CLOSED.SetActive(false);
						TAXI_WIN_FIND.SetActive(true);
						TAXI_WIN.SetActive(false);
					}
					return;
				}
			}
		}
		
		
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// Returns from the closed-hiring panel to the service menu.
		   	 	if(hit.collider.gameObject==TAXI_WIN_FIND_CLOSED_BACK){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					
					TAXI_WIN.SetActive(true);
					TAXI_WIN_FIND_CLOSED.SetActive(false);
					return;
				}
			}
		}
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// Takes 5000 and saves ownership both to PlayerPrefs and to TAXI_AI.TAXI_BUYED, so
		   	 	// the next stop takes the owned branch. It restores the GUI and releases the car.
		   	 	// in_service becomes -1, so the menu waits until the player drives out and back
		   	 	// in.
		   	 	if(hit.collider.gameObject==TAXI_WIN_CLOSED_BUY){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					
					
					TAXI_AI.MONEY=TAXI_AI.MONEY-5000;
					
					PlayerPrefs.SetInt("TAXI_BUYED",1);
					TAXI_AI.TAXI_BUYED=1;
					
					TAXI_WIN_CLOSED.SetActive(false);
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					
					car_move=0;
					in_service=-1;
				}
			}
		}
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// Closes the requirements panel. Like the other close buttons, it restores the
		   	 	// GUI, releases the car and sets in_service to -1 until OnTriggerExit resets it.
		   	 	if(hit.collider.gameObject==TAXI_WIN_CLOSED_NEED_QUIT){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					
					TAXI_WIN_CLOSED_NEED.SetActive(false);
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					
					car_move=0;
					in_service=-1;
				}
			}
		}
		
		
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// Closes the service menu with the same release steps.
		   	 	if(hit.collider.gameObject==BUTTON_QUIT){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					TAXI_WIN.SetActive(false);
					
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					
					car_move=0;
					in_service=-1;
				}
			}
		}
		
		
		
		if (Input.GetMouseButtonUp (0)){
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast (ray,out hit)){
		   	 	// Closes the buy panel without buying; TAXI_BUYED stays 0, so the next visit shows
		   	 	// the purchase path again.
		   	 	if(hit.collider.gameObject==TAXI_WIN_CLOSED_QUIT){
		   		 	AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
					
					
					TAXI_WIN_CLOSED.SetActive(false);
					
					MOBILE_GUI.SetActive(true);
					WAYPOINTS_SYSTEM.SetActive(true);
					
					car_move=0;
					in_service=-1;
				}
			}
		}
			
}
}
