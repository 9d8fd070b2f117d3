using UnityEngine;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// States a race can be in; None means no state has been chosen.
	/// </summary>
	public enum GameState { Running, Ready, Pause, Dead, None };

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
