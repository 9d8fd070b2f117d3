/*
 * Keeps the camera trailing a target in each physics step, aimed 5 units right and 2 up of it,
 * snapping there during the first 0.2 seconds and easing there with SmoothDamp after that.
 */
using UnityEngine;

public class CameraFollow2D : MonoBehaviour {
	
	public GameObject cameraTarget;
	public bool doNotFollow;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;
	public bool firstRun = true;
	
	
	

	void FixedUpdate () 
	{
		if (cameraTarget && !doNotFollow)
		{
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(cameraTarget.transform.position);

			// The target's position minus the world point at screen centre, at the target's depth,
			// is how far the camera must shift to centre the target.
			Vector3 delta = cameraTarget.transform.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(.5f, .5f, point.z));
			
			Vector3 destination = transform.position + delta + new Vector3(5f,0,0);
			
			if(firstRun == true)
			{
				Invoke("DisableRun",0.2f);
				transform.position = destination + new Vector3(0,2,0);
			}
			transform.position = Vector3.SmoothDamp(transform.position, destination + new Vector3(0f,2f,0), ref velocity, dampTime);
		}
	}
	void DisableRun()
	{
		firstRun = false;
	}
}
