/*
 * Drives the menu scene's panels: each click handler hides the main menu and shows one other
 * panel, while Awake reads string flags from PlayerPrefs to decide whether a freshly loaded scene
 * opens straight into gameplay, the world-level panel or the shop. RestartLevel writes such a flag
 * before reloading. CallForRestarting toggles a delayed restart, and OnApplicationPause routes app
 * suspension into the gameplay pause panel.
 */
using UnityEngine;
using System;
using Prime31;

public class BikeExtremeScript : MonoBehaviour {
	
	public GameObject Main_Menu;
	public GameObject Level_Menu;
	public GameObject Options_HUD;
	public GameObject HighScore_HUD;
	public GameObject Google_Service;
	public GameObject Bg;
	public GameObject GamePlayHUD;
	public  GameObject PauseButtonObj;
	public GameObject WorldLevelHUD;
	public GameObject PauseHUD;
	public GameManagerScript GameManagerScriptRef;
	public AudioSource _AudioSource;
	public GameObject LevelComplete_HUD;
	public GameObject WorldComplete_HUD;
	public GameObject Shop_HUD;
	public UILabel messageLabel;
	
	/// <summary>
	/// Static, so it keeps its value across scene reloads; set to true when the shop opens from the
	/// main menu.
	/// </summary>
	public static  bool onShopButtonPress = false;
	
	void Awake()
	{
		// Flags are matched exactly; after use each is overwritten with " " rather than deleted,
		// so it stops matching and acts only once.
		if(PlayerPrefs.GetString("Restart").Equals("Restart_Level")){
			Main_Menu.SetActive(false);
			GamePlayHUD.SetActive(true);
			Bg.SetActive(false);
			PlayerPrefs.SetString("Restart"," ");
			GameManagerScriptRef.GameStart();
		}
		else if(PlayerPrefs.GetString("ReloadWorldLevel").Equals("ReloadWorldLevel"))
		{
			Main_Menu.SetActive(false);
			WorldLevelHUD.SetActive(true);
			PlayerPrefs.SetString("ReloadWorldLevel"," ");
			// Only messages ending in "Unlocked" are shown, and ClearText blanks the label five
			// seconds later.
			if(PlayerPrefs.GetString("DispMessage").EndsWith("Unlocked")){
				messageLabel.text = PlayerPrefs.GetString("DispMessage");
				Invoke("ClearText",5.0f);
				PlayerPrefs.SetString("DispMessage"," ");
			}
		}
		else if(PlayerPrefs.GetString("ReloadWorldLevel").Equals("ShopScreen"))
		{
			Main_Menu.SetActive(false);
			Shop_HUD.SetActive(true);
			PlayerPrefs.SetString("ReloadWorldLevel"," ");
		}
	}
	
	void Update () {
	}
	
	void Play_Menu_Click(){
		
		Main_Menu.SetActive(false);
		Level_Menu.SetActive(true);
		
	}
	
	void Option_Menu_Click(){
		
		Main_Menu.SetActive(false);
		Options_HUD.SetActive(true);
		
	}
	
	void HighScore_Menu_Click(){
		
		Main_Menu.SetActive(false);
		HighScore_HUD.SetActive(true);
	}
	
	void Shop_Menu_Click(){
		
		onShopButtonPress = true;
		
		Main_Menu.SetActive(false);
		Shop_HUD.SetActive(true);
	}
	
	void Google_Service_Click(){
		
		
		Main_Menu.SetActive(false);
		Google_Service.SetActive(true);
	}

	void MenuButtonOnLeveCompleteHUD()
	{
		// Resets the time scale before loading, because the value carries over into the next
		// scene.
		Time.timeScale = 1.0f;
		Application.LoadLevel("scene 2D_2");
	}

	public void CallForRestarting()
	{
		// A second call within two seconds cancels the pending restart; a further call schedules
		// it again.
		if(IsInvoking("RestartLevel")){
			CancelInvoke("RestartLevel");
			NGUIDebug.Log("cancel");
		}
		else{
			Invoke("RestartLevel",2.0f);
			NGUIDebug.Log("restart");
		}
	}
	
	void Moreapp_Button()
	{
		
		// Opens the link only when a network is reachable; otherwise shows an Android toast.
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			Application.OpenURL(GameConstants.More_APP_Link);
			
		} else {		
			EtceteraAndroid.showToast ("Active internet not found!", true);			
		}
	}
	
	void RateThisApp_Button()
	{
		
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			Application.OpenURL(GameConstants.Rate_APP_Link);
			
		} else {		
			EtceteraAndroid.showToast ("Active internet not found!", true);			
		}
	}

	/// <summary>
	/// Sets the flag Awake checks, then reloads the current scene so it opens directly into
	/// gameplay.
	/// </summary>
	void RestartLevel(){
		PlayerPrefs.SetString("Restart","Restart_Level");
		Application.LoadLevel(Application.loadedLevel); 

	}
	
	void OnApplicationPause(bool pauseStatus) {

		// Auto-pauses only when gameplay is showing, the pause button is visible and the pause
		// panel is not already open; pauseStatus is not checked.
		if(GamePlayHUD.activeSelf
		   && PauseButtonObj.activeSelf
		   && !PauseHUD.activeSelf){
			GamePlayHUD.GetComponent<GamePlayScript>().PauseHUDActive();
		}

    }

	void ClearText()
	{
		messageLabel.text = " ";
	}
}
