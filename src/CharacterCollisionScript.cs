/*
 * Test buttons: Kill deactivates the objects named Bigfoot, BackWheel and FrontWheel, and Restart
 * reloads the current scene.
 */
using UnityEngine;

public class CharacterCollisionScript : MonoBehaviour {
	
	Transform Bigfoot;
	Transform BackWheel;
	Transform FrontWheel;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Each object is found by name on every call; a missing object or collider makes the chain
	/// throw.
	/// </summary>
	void KillPlayer(){
		GameObject.Find("Bigfoot").GetComponent<PolygonCollider2D>().gameObject.SetActive(false);
		GameObject.Find("BackWheel").GetComponent<CircleCollider2D>().gameObject.SetActive(false);
		GameObject.Find("FrontWheel").GetComponent<CircleCollider2D>().gameObject.SetActive(false);
	}
	
	// For testing purpose only
	void OnGUI(){
		if(GUI.Button(new Rect(160,60,500,50),"Kill")){
			KillPlayer();
		}
		if(GUI.Button(new Rect(160,160,500,50),"Restart")){
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
