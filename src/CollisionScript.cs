/*
 * At start, only logs a reminder when no CarController2D reference is assigned.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	
	public CarController2D CarControllerRef;
	
	void Start () {
		if (CarControllerRef == null) {
			Debug.Log ("Drag CarController2d to BackWheel");
		}
	}
	
	
}
