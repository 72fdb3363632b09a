/*
 * Toggles a clickable taxi-mode switch. Clicking this object, when every listed gate in other
 * scripts is idle, flips the shared taxi_Control flag, colours the object yellow (on) or white
 * (off), plays a click and shows or hides nine linked objects. While TAXI_AI.COMPLETE_WIN is 1,
 * the mode is forced off and the objects are hidden.
 */
using UnityEngine;

public class TaxiMode : MonoBehaviour 
{	
	public GameObject taxi_mode1;
	public GameObject taxi_mode2;
	public GameObject taxi_mode3;
	public GameObject taxi_mode4;
	public GameObject taxi_mode5;
	public GameObject taxi_mode6;
	public GameObject taxi_mode7;
	public GameObject taxi_mode8;
	public GameObject taxi_mode9;

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Start
	/// resets it to false.
	/// </summary>
	public static bool taxi_Control = false;
	public Transform Cameras;

	public AudioClip Click;
	
	private RaycastHit hit;
	
	void Start () 
	{
		taxi_Control = false;
		CarControllerV2.headLightsOn = false;
	}
	
	void  Update ()
	{
		// Checked only every 15th frame; while the win state holds, it keeps switching the mode
		// off, even right after a click turned it on.
		if (Time.frameCount % 15 == 0 && TAXI_AI.COMPLETE_WIN == 1)
		{
			taxi_mode1.SetActive (false);
			taxi_mode2.SetActive (false);
			taxi_mode3.SetActive (false);
			taxi_mode4.SetActive (false);
			taxi_mode5.SetActive (false);
			taxi_mode6.SetActive (false);
			taxi_mode7.SetActive (false);
			taxi_mode8.SetActive (false);
			taxi_mode9.SetActive (false);
			renderer.material.color = Color.white;
			taxi_Control = false;
		}
		if (Input.GetMouseButtonUp (0) && Camera.main == enabled)
		{
			Ray myRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The click counts only if the ray's first hit is this object and every gate has its
			// idle value; HOME.in_home may be zero or negative.
			if (Physics.Raycast (myRay, out hit) && hit.collider.gameObject == gameObject && TAXI_AI.COMPLETE_TAXI == 1 && ZAPRAVKA.in_station == 0 && CARSHOP.in_shop == 0 && TAXI_AI.CLIENT_ESC == 0 && TAXI_AI.COMPLETE_WIN == 0 && TAXI_SERVICE.in_service == 0 && HOME.in_home <= 0)
			{
				taxi_Control = !taxi_Control;
				if (taxi_Control)
				{
					renderer.material.color = Color.yellow;
				}
				else 
				{
					renderer.material.color = Color.white;
				}
				// The click sound is played at the position of the Cameras transform.
				AudioSource.PlayClipAtPoint (Click, Cameras.transform.position);
				if (!taxi_Control)
				{
					taxi_mode1.SetActive (false);
					taxi_mode2.SetActive (false);
					taxi_mode3.SetActive (false);
					taxi_mode4.SetActive (false);
					taxi_mode5.SetActive (false);
					taxi_mode6.SetActive (false);
					taxi_mode7.SetActive (false);
					taxi_mode8.SetActive (false);
					taxi_mode9.SetActive (false);
				}
				else 
				{
					taxi_mode1.SetActive (true);
					taxi_mode2.SetActive (true);
					taxi_mode3.SetActive (true);
					taxi_mode4.SetActive (true);
					taxi_mode5.SetActive (true);
					taxi_mode6.SetActive (true);
					taxi_mode7.SetActive (true);
					taxi_mode8.SetActive (true);
					taxi_mode9.SetActive (true);
				}
			}
		}
	}
}
