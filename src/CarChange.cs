/*
 * Shows one of nine car meshes and points the SmoothFollow component on this GameObject at the
 * matching car transform, choosing by the static TAXI_AI.CURRENT_CAR. Start applies that selection
 * once, along with a starting camera distance and height. Update repeats the selection on every
 * fifteenth frame and also maps the static CameraButton.CAMERA_Control to one of three distance
 * and height presets. Both methods only read those two statics, so code that sets them drives this
 * component, and a change shows on the next frame whose count is a multiple of 15.
 */
using UnityEngine;

public class CarChange : MonoBehaviour {
 
 private GameObject[] objects;
 
 private bool selectScreen = true;
 private int activeObjectIdx;
 private GameObject activeObject;
 private float size;
 /// <summary>
 /// CAR1 to CAR9 pair by number with CAR1_MESH to CAR9_MESH: selecting car n activates CARn_MESH
 /// and hands CARn to SmoothFollow.target1, so both sets must be assigned in the same order.
 /// </summary>
 public Transform CAR1;
 public Transform CAR2;
 public Transform CAR3;
 public Transform CAR4;
 public Transform CAR5;
 public Transform CAR6;
 public Transform CAR7;
 public Transform CAR8;
 public Transform CAR9;
 /// <summary>
 /// Every selection branch calls SetActive on all nine meshes, so each one must be assigned even if
 /// its car is never chosen; an unassigned mesh throws as soon as any branch runs.
 /// </summary>
 public GameObject CAR1_MESH;
 public GameObject CAR2_MESH;
 public GameObject CAR3_MESH;
 public GameObject CAR4_MESH;
 public GameObject CAR5_MESH;
 public GameObject CAR6_MESH;
 public GameObject CAR7_MESH;
 public GameObject CAR8_MESH;
 public GameObject CAR9_MESH;
 public float cameraDistance = 15.0f;
 public Vector3 cameraOffset = new Vector3(0, 1, 0);

 
 void Start ()
 {
 // GetComponent<SmoothFollow>() is looked up again on each use, and it must exist on this
 // GameObject or these assignments throw. These starting values equal the CAMERA_Control 1 preset
 // in Update and hold until Update's first fifteenth-frame pass applies the current preset.
 GetComponent<SmoothFollow>().distance = 8.5f;
 GetComponent<SmoothFollow>().height = 17.83f;
  // Each branch turns its own mesh on and the other eight off, leaving exactly one visible. The
  // checks are separate ifs, but only one can match a given value. A value outside 1 to 9 matches
  // none, so the meshes and target1 keep whatever state the scene gave them.
  if(TAXI_AI.CURRENT_CAR == 1)
   {
   
   CAR1_MESH.SetActive(true);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   CAR9_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR1;
   
   
   }
   
    if(TAXI_AI.CURRENT_CAR == 2)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(true);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR2;
 
   }
   
   if(TAXI_AI.CURRENT_CAR == 3)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(true);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR3;
   
   }
if(TAXI_AI.CURRENT_CAR == 4)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(true);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR4;
   
   }

if(TAXI_AI.CURRENT_CAR == 5)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(true);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR5;
   
   }
if(TAXI_AI.CURRENT_CAR == 6)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(true);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR6;
   
   }
if(TAXI_AI.CURRENT_CAR == 7)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(true);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR7;
   
   }
if(TAXI_AI.CURRENT_CAR == 8)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(true);
   GetComponent<SmoothFollow>().target1 = CAR8;
   
   }
if(TAXI_AI.CURRENT_CAR == 9)
   {
   CAR9_MESH.SetActive(true);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR9;
   
   }   
   

 }

 void Update()
 
 {
   // The body runs only when Time.frameCount is a multiple of 15, such as frames 15, 30 and 45. A
   // car chosen on frame 31 therefore appears on frame 45, and the frames in between do nothing
   // here.
   if (Time.frameCount % 15 == 0)
  {

  // This is the same selection as in Start, re-applied so that a car chosen after startup replaces
  // the shown mesh and the follow target. When nothing has changed, it just sets the same states
  // again.
  if(TAXI_AI.CURRENT_CAR == 1)
   {
   
   CAR1_MESH.SetActive(true);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   CAR9_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR1;
   
   
   }
   
    if(TAXI_AI.CURRENT_CAR == 2)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(true);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR2;
 
   }
   
   if(TAXI_AI.CURRENT_CAR == 3)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(true);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR3;
   
   }
if(TAXI_AI.CURRENT_CAR == 4)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(true);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR4;
   
   }

if(TAXI_AI.CURRENT_CAR == 5)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(true);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR5;
   
   }
if(TAXI_AI.CURRENT_CAR == 6)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(true);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR6;
   
   }
if(TAXI_AI.CURRENT_CAR == 7)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(true);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR7;
   
   }
if(TAXI_AI.CURRENT_CAR == 8)
   {
   CAR9_MESH.SetActive(false);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(true);
   GetComponent<SmoothFollow>().target1 = CAR8;
   
   }
if(TAXI_AI.CURRENT_CAR == 9)
   {
   CAR9_MESH.SetActive(true);
   CAR1_MESH.SetActive(false);
   CAR2_MESH.SetActive(false);
   CAR3_MESH.SetActive(false);
   CAR4_MESH.SetActive(false);
   CAR5_MESH.SetActive(false);
   CAR6_MESH.SetActive(false);
   CAR7_MESH.SetActive(false);
   CAR8_MESH.SetActive(false);
   GetComponent<SmoothFollow>().target1 = CAR9;
   
   }
   
   
   
// CAMERA_Control picks the follow distance and height: 0 gives 9 and 10, 1 gives 8.5 and 17.83,
// and 2 gives 8.5 and 22.83, the same distance 5 units higher. Any other value leaves the last
// applied preset in place.
if(CameraButton.CAMERA_Control == 0)
          {
        	   GetComponent<SmoothFollow>().distance = 9.00f;
        	   GetComponent<SmoothFollow>().height = 10.00f;
	    }
	
if(CameraButton.CAMERA_Control == 1)
          {
        	   GetComponent<SmoothFollow>().distance = 8.5f;
        	   GetComponent<SmoothFollow>().height = 17.83f;
	    }
	    
 if(CameraButton.CAMERA_Control == 2)
          {
        	   GetComponent<SmoothFollow>().distance = 8.5f;
        	   GetComponent<SmoothFollow>().height = 22.83f;
	    }
	    
	    
  }
 }
 
}
