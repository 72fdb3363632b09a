/*
 * Pauses the game when this object is clicked, freezing time and hiding the waypoint and mobile
 * GUI, then handles the pause window and the confirmation window through further clicks. Every
 * 15th frame it greys itself out and blocks pausing while shared flags show the player is at a
 * station, shop, service, home or client scene. Confirming with SURE_OK restores time and loads a
 * menu scene, with a full-screen box drawn meanwhile, or quits after QUIT. PAUSE_GAME is static so
 * other scripts can read the pause state, and Start resets it on each scene load.
 */
using UnityEngine;

public class PAUSE : MonoBehaviour
{
	public GameObject WAYPOINTS;
	public GameObject MOBILE_GUI;
	public GameObject SURE_WIN;
	public GameObject SURE_OK;
	public GameObject SURE_CANCEL;
	public GameObject PAUSE_WINDOW;
	public GameObject MAIN_MENU;
	public GameObject RESUME;
	public GameObject QUIT;
	public AudioClip CLICK;
	private RaycastHit hit;
	private int quit_real = 0;
	public GUISkin main;
	private int LOADING;
	/// <summary>
	/// Set to 1 while the pause window is up, cleared by RESUME and reset to 0 in Start.
	/// </summary>
	public static int PAUSE_GAME;
	/// <summary>
	/// Cached result of the 15-frame check: 1 lets a click pause the game, 0 blocks it.
	/// </summary>
	private int can_pause;
	
	void OnGUI()
	{	
		// LOADING is set only when a menu scene load begins, so this box covers the screen during
		// the load.
		if(LOADING == 1)
		{
			GUI.skin = main;
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,"Box");
		}
	}
	
	void Start()
	{
		PAUSE_GAME = 0;
	}
	
	
	void Update () 
	{
		if(Time.frameCount % 15 == 0)
		{	
		// HOME.in_home <= 0 means negative values also count as free to pause.
		if(ZAPRAVKA.in_station == 0 & CARSHOP.in_shop == 0 & TAXI_AI.CLIENT_ESC == 0 & TAXI_AI.COMPLETE_WIN == 0 & TAXI_SERVICE.in_service == 0 & HOME.in_home <= 0)
		{
		renderer.material.color = Color.white;
		can_pause = 1;
		}
		else
		{
		renderer.material.color = Color.gray;
		can_pause = 0;
		}
		}
		
		if (Input.GetMouseButtonUp(0))
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		// The PAUSE_GAME and can_pause checks stop a click from pausing twice or pausing while
		// blocked; the return ends the frame so later blocks do not act on the same click.
		if(hit.collider.gameObject == this.gameObject & PAUSE_GAME == 0 & can_pause == 1)
			{
			PAUSE_WINDOW.SetActive (true);
			// With timeScale at 0, deltaTime-driven logic stops while Update and input keep
			// running.
			Time.timeScale = 0;
			PAUSE_GAME = 1;
			WAYPOINTS.SetActive (false);
			MOBILE_GUI.SetActive (false);
			return;
			}
		}
		}
		
		if (Input.GetMouseButtonUp(0))
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		if(hit.collider.gameObject == SURE_OK & quit_real == 0)
			{
			PAUSE_WINDOW.SetActive(false);
			SURE_WIN.SetActive(true);
			LOADING = 1;
			// timeScale is a global setting, so it is restored before loading or the new scene
			// would start frozen.
			Time.timeScale = 1;
			
			// Scene index 2 loads "MENU_RUS"; any other scene loads "MENU".
			if(Application.loadedLevel == 2)
				{
				Application.LoadLevel ("MENU_RUS");
				}
			else
				{
				Application.LoadLevel ("MENU");
				}
			return;
			}
		}
		}
	
		if (Input.GetMouseButtonUp(0))
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		if(hit.collider.gameObject == SURE_OK & quit_real == 1)
			{
			PAUSE_WINDOW.SetActive(false);
			SURE_WIN.SetActive(true);
			Time.timeScale = 1;
			Application.Quit();
			return;
			}
		}
		}
		
		
		if (Input.GetMouseButtonUp(0))
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
		// Cancel goes back to the pause window and leaves time frozen.
		if(hit.collider.gameObject == SURE_CANCEL)
			{
			PAUSE_WINDOW.SetActive (true);
			SURE_WIN.SetActive (false);
			return;
			}
		}
		}
		
		
		
		
		if (Input.GetMouseButtonUp(0))
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
			{
				// MAIN_MENU and QUIT both swap the pause window for the confirmation window; QUIT sets
				// quit_real and MAIN_MENU clears it. Each button plays CLICK at a fixed world point.
				if(hit.collider.gameObject == MAIN_MENU)
				{
					AudioSource.PlayClipAtPoint(CLICK, new Vector3(-146f,2f,19f));
					quit_real = 0;
					SURE_WIN.SetActive (true);
					PAUSE_WINDOW.SetActive (false);
				}
				else
				if(hit.collider.gameObject == QUIT)
				{
					AudioSource.PlayClipAtPoint(CLICK, new Vector3(-146f,2f,19f));
					quit_real = 1;
					SURE_WIN.SetActive (true);
					PAUSE_WINDOW.SetActive (false);
				}
				else
				if(hit.collider.gameObject == RESUME)
				{
					// Resume shows the hidden UI again, clears PAUSE_GAME and restores timeScale
					// to 1.
					WAYPOINTS.SetActive (true);
					MOBILE_GUI.SetActive (true);
					AudioSource.PlayClipAtPoint(CLICK, new Vector3(-146f,2f,19f));
					PAUSE_GAME = 0;
					Time.timeScale = 1;
					PAUSE_WINDOW.SetActive (false);
					WAYPOINTS.SetActive (true);
					MOBILE_GUI.SetActive (true);
				}
			}
		}
		
				
	}
}
