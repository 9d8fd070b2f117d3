/*
 * Paints unlocked entries red when enabled and starts gameplay from the play button. On disable it
 * repaints the entries in a colour chosen by the stored world name and hides its parent. The
 * PlayerPrefs key _levelUnlock sets how many entries turn red and whether the hold overlay
 * appears.
 */
using UnityEngine;

public class LevelsScript: MonoBehaviour{

	GameObject ParentGameObject;
	
	public GameObject GamePlayHUD;
	
	public GameObject Hold_HUD;
	public GameObject LoadingHUD;
	public GameObject PlayButtonObj;
	
	UISprite[] GetAllChild;
	
	GameObject BigfootMoto;
	
	
	 public GameManagerScript GameManagerScriptRef;
	void Awake()
	{
		GetAllChild=gameObject.transform.GetComponentsInChildren<UISprite>();
		// Requires the object to sit at least two levels deep, because CallGamePlay hides this
		// grandparent.
		ParentGameObject=this.transform.parent.parent.gameObject;
		BigfootMoto=GameObject.Find("Bigfoot");
		
	}
	void OnEnable()
	{
	  PlayButtonObj.SetActive(true);
		
		// Index 0 is skipped. With _levelUnlock at 3, entries 1 and 2 turn red, and a missing key
		// (read as 0) marks none.
		for(int i = 1;i < PlayerPrefs.GetInt("_levelUnlock");i++)
	   {
		 GetAllChild[i].spriteName="LS_IMG_RedCircle";
	   }
	   
	}
	// Update is called once per frame
	void Update () {
	}
	void  StartWorldGamePlayButton()
	{
		LoadingHUD.SetActive(true);
		PlayButtonObj.SetActive(false);
		BigfootMoto.GetComponent<Rigidbody2D>().isKinematic=false;
		// The switch runs 0.1 s later through Invoke by method name, so the loading object shows
		// first; renaming CallGamePlay stops the call.
		Invoke("CallGamePlay",0.1f);
		
	}
	void ChangeLevelSprites(string spriteName)
	{
		for(int i = 1;i < GetAllChild.Length;i++)
	   {
		 GetAllChild[i].spriteName=spriteName;
	   }
	}
	void CallGamePlay()
	{
		ParentGameObject.SetActive(false);
		GamePlayHUD.SetActive(true);
		CheckToFinish.LevelCompleteFlag=true;
		// When only the first level is unlocked, the hold overlay is shown as well.
		if(PlayerPrefs.GetInt("_levelUnlock")==1)
			Hold_HUD.SetActive(true);
		GameManagerScriptRef.GameStart();

	}
	
	void OnDisable()
	{		
		// A world name not listed here leaves the sprites as they were, but the parent is still
		// hidden below.
		if(PlayerPrefs.GetString("worldName").Equals("World1"))	
	     {	ChangeLevelSprites("LS_IMG_GreenCircle");	}
		else if(PlayerPrefs.GetString("worldName").Equals("World2"))	
		 {	ChangeLevelSprites("LS_IMG_BlueCircle");	}
		else if(PlayerPrefs.GetString("worldName").Equals("World3"))	
		 {	ChangeLevelSprites("LS_IMG_OrangeCircle");	}
		else if(PlayerPrefs.GetString("worldName").Equals("World4"))	
		 {	ChangeLevelSprites("LS_IMG_YellowCircle");	}
		else if(PlayerPrefs.GetString("worldName").Equals("World5"))	
		{	ChangeLevelSprites("LS_IMG_Blue2Circle");	}
		else if(PlayerPrefs.GetString("worldName").Equals("World6"))	
		 {	ChangeLevelSprites("LS_IMG_NeonCircle");	}	
		else if(PlayerPrefs.GetString("worldName").Equals("World7"))	
		 {	ChangeLevelSprites("LS_IMG_GreenCircle");	}	
		 
		 this.transform.parent.gameObject.SetActive(false);
	}
}
