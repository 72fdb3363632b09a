/*
 * Moves the sky dome onto the camera position every frame, keeping it centred on the view.
 */
using UnityEngine;

public class SKYDOME : MonoBehaviour 
{
	public Transform CAMERA;
	
	void Start () 
	{
	}
	
	void Update () 
	{
		transform.position = CAMERA.transform.position;
	}
}
