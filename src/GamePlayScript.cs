using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	public GameObject PauseHUD;
	public CarController2D MotorRef;

	/// <summary>
	/// The pause button; PauseScript.ContinueButtonClick undoes it.
	/// </summary>
	public void PauseHUDActive()
	{
		gameObject.SetActive(false);
		PauseHUD.SetActive(true);
		Time.timeScale = 0;
		MotorRef.playerState = CarController2D.PlayerStates.Pause;
	}
}
