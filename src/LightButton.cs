/*
 * Toggles the car's headlights when a left click is released over this object while
 * CarControllerV2.canControls is false, tinting it yellow for on and white for off and playing
 * Click at Cameras.
 */
using UnityEngine;


public class LightButton : MonoBehaviour {

	public Transform Cameras;
	public AudioClip Click;
	private bool LIGHT_Control;
	private RaycastHit hit;
	void Start () {
		// Starts both flags off so the button state and headLightsOn agree.
		LIGHT_Control=false;
		CarControllerV2.headLightsOn=false;

	}

	void Update () {
		if (Input.GetMouseButtonUp (0) && Camera.main == enabled) {
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit) && hit.collider.gameObject==gameObject && (CarControllerV2.canControls==false))
			{
				LIGHT_Control =!LIGHT_Control;
				if (LIGHT_Control){
					renderer.material.color=Color.yellow;
				}else {
					renderer.material.color=Color.white;
				}
				AudioSource.PlayClipAtPoint(Click,Cameras.transform.position);
				CarControllerV2.headLightsOn=LIGHT_Control;
			}
		}
		
		
	}
}
