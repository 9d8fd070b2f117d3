/*
 * Pressing Escape deactivates this object and reactivates the assigned MenuHUD object.
 */
using UnityEngine;

public class HighScoreScript : MonoBehaviour {

	public GameObject MenuHUD;
	
	void Start () {
	}
	
	void Update () {	
		if (Input.GetKeyDown(KeyCode.Escape))
	    {	
			gameObject.SetActive(false);
			MenuHUD.SetActive(true);
		}	
	}
}
