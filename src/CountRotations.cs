/*
 * Sums the signed angle that the object's flattened right direction turns each frame;
 * nrOfRotations converts degrees to turns.
 */
using UnityEngine;

public class CountRotations : MonoBehaviour {
	
	Vector3 lastPoint;
	public float totalRotation =0;
	
	public float nrOfRotations {
		get {
			// For example, 720 gives 2 and -180 gives -0.5.
			return totalRotation / 360;
		}
	}
	void Start () {
		lastPoint = transform.TransformDirection(Vector3.right);
		lastPoint.z = 0;
	}
	
	void Update () {
		Vector3 newForward = transform.TransformDirection(Vector3.right);
		newForward.z = 0;
		float rotationDelta = Vector3.Angle (lastPoint, newForward);
		// Vector3.Angle is unsigned, from 0 to 180, so the sign of the cross product's z sets the
		// turn direction.
		if ( Vector3.Cross (lastPoint, newForward).z < 0) {
			rotationDelta *=-1;
		}
		totalRotation += rotationDelta;
		lastPoint = newForward;
	}
	
	public void Reset () {
		totalRotation = 0;
		lastPoint = transform.TransformDirection(Vector3.right);
		lastPoint.z = 0;
	}
}
