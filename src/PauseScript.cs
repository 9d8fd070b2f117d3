/*
 * Resuming hides this object, restores time scale, shows the gameplay object and sets the car to
 * Running after a short delay. The main button reloads the current scene at normal time scale.
 * While this object is enabled, the audio source stays muted whenever sound is ON or unset.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public GameObject GamePlayHUD;
	public GameObject OptionHUD;
	public CarController2D MotorRef;
	
	public AudioSource _AudioSource;
	
	
	// Use this for initialization
	void Start () {
		
	}
	void OnEnable()
	{
		// The empty-string check treats an unset Sound key as ON.
		if(PlayerPrefs.GetString("Sound")=="ON" || PlayerPrefs.GetString("Sound")==string.Empty)
	    {
		  	_AudioSource.mute=true;
	    }
	}
	void OnDisable()
	{
		if(PlayerPrefs.GetString("Sound")=="ON" || PlayerPrefs.GetString("Sound")==string.Empty)
	    {
			if(_AudioSource!=null)
		  	_AudioSource.mute=false;
	    }
	}
	
	
	void OptionHUDAActive()
	{
		PlayerPrefs.SetString("OptionHUD","PauseHUD");
		gameObject.SetActive(false);
		OptionHUD.SetActive(true);
	}
	
	void ContinueButtonClick()
	{
		gameObject.SetActive(false);
		GamePlayHUD.SetActive(true);
		Time.timeScale=1;
		// The state change is deferred by 0.01 s, after time scale is back at 1.
		Invoke ("ChangeGameState",0.01f);
		
		CheckToFinish.LevelCompleteFlag = true;
	}
	void ChangeGameState()
	{
		MotorRef.playerState = CarController2D.PlayerStates.Running;
		
	}
	void MainButtonOnPauseHUD()
	{
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
}
