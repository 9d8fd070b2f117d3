/*
 * Reads the player's local height at start, then on each physics step alternates charHeight
 * between 20 and 9.15.
 */
using UnityEngine;

public class CharacterMovement : MonoBehaviour {
	bool isCharacterMovement;
	float charHeight;
	public GameObject player;
	
	void Start () {
		charHeight = player.transform.localPosition.y;
	}
	
	void FixedUpdate () {
		if(isCharacterMovement){
			charHeight = 20f;
			isCharacterMovement = false;
		}else{
			charHeight = 9.15f;
			isCharacterMovement = true;
		}
	}
}
