using UnityEngine;

public class GameManagerScript : MonoBehaviour {

	public CarController2D MotorRef;

	/// <summary>
	/// Starts the race: time runs and the bike is Running.
	/// </summary>
	public void GameStart()
	{
		Time.timeScale = 1;
		MotorRef.playerState = CarController2D.PlayerStates.Running;
	}
}
