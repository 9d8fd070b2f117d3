/*
 * Places the camera distance units behind the target along the camera's own current yaw, eases its
 * height toward the target's height plus height, then turns it to face the target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow C#")]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	
	void FixedUpdate () {
		if (!target)
			return;
		
		
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
	
		// Closes heightDamping times deltaTime of the gap each step, e.g. 2 × 0.02 = 4%.
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
	
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt (target);
	}
	
	
	
	
}
