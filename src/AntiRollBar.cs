/*
 * Pushes two wheels toward equal suspension travel. On each physics step it measures each grounded
 * wheel's travel as a fraction of suspensionDistance, with an airborne wheel counted as 1.0. It
 * then applies opposite forces, scaled by AntiRoll, at the grounded wheels only.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {
public WheelCollider WheelL;
public WheelCollider WheelR;
public float AntiRoll = 5000.0f;
 
// Functions
void FixedUpdate() {
    WheelHit hit;
    float travelL = 1.0f;
    float travelR = 1.0f;
     
    bool groundedL = WheelL.GetGroundHit(out hit);
    if (groundedL)
        travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
     
    bool groundedR= WheelR.GetGroundHit(out hit);
    if (groundedR)
        travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
     
    // For example, travel 0.3 left and 0.7 right gives -2000 at AntiRoll 5000, so the left wheel
    // is pushed up by 2000 and the right down by 2000.
    float antiRollForce = (travelL - travelR) * AntiRoll;
 
    if (groundedL)
        rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
               WheelL.transform.position);
    if (groundedR)
        rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
               WheelR.transform.position);
}
}
