/*
 * Advances the shared CAMERA_Control value when a left click is released over this object's
 * collider, tinting the object white and playing Click at Cameras.
 */
using UnityEngine;


public class CameraButton : MonoBehaviour {

	public Transform Cameras;
	public AudioClip Click;
	private RaycastHit hit;
	public static int CAMERA_Control=1;
	void Start () {
		CAMERA_Control=1;
	
	}

	void Update () {

		if (Input.GetMouseButtonUp (0) && Camera.main == enabled) {
			Ray ray =Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit) && hit.collider.gameObject==gameObject)
			{
				CAMERA_Control+=1;
				// Wraps after 2, so clicks from the Start value of 1 give 2, then 0, then 1 again.
				if (CAMERA_Control>2)
				{
					CAMERA_Control=0;
				}

				renderer.material.color=Color.white;
				AudioSource.PlayClipAtPoint(Click,Cameras.transform.position);

			}
		}

	
	}
}
