/*
 * Keeps a world name and a level string behind properties, and publishes itself through a static
 * field.
 */
using UnityEngine;

public class SetterGetterScript : MonoBehaviour {

	public static SetterGetterScript settergetterInstance;
	public string worldName;
	public string levelNumber; 

	// Use this for initialization
	void Start () {
		// Set in Start rather than Awake, so other objects' Awake may still find this null.
		settergetterInstance = this;
	}
	
	public string WorldName
	{
		get{return worldName;}
		set { worldName=value; }
	}

	/// <summary>
	/// Reads and writes the levelNumber field.
	/// </summary>
	public string LevelName
	{
		get{return levelNumber;}
		set { levelNumber=value; }
	}


}
