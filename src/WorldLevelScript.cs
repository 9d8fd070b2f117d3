/*
 * Shows the level panel for the world saved under worldName, and returns to world selection on
 * Escape.
 */
using UnityEngine;

public class WorldLevelScript : MonoBehaviour {
	public GameObject SelectWorldHUD;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SelectWorldHUD.SetActive(true);
			this.gameObject.SetActive(false);
		}	
	}
	void OnEnable()
	{
		// Child order does not follow world numbers: World5→0, World3→1, World1→2, World2→3,
		// World4→4, World6→5, World7→6. An unknown name activates nothing, and no child is turned
		// off here, so one enabled earlier stays on.
		if(PlayerPrefs.GetString("worldName").Equals("World5"))
		{
			transform.GetChild(0).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World3"))
		{
			transform.GetChild(1).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World1"))
		{
			transform.GetChild(2).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World2"))
		{
			transform.GetChild(3).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World4"))
		{
			transform.GetChild(4).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World6"))
		{
			transform.GetChild(5).gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetString("worldName").Equals("World7"))
		{
			transform.GetChild(6).gameObject.SetActive(true);
		}
	}
}
