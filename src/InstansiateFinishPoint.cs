using UnityEngine;

public class InstansiateFinishPoint : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other scripts can read it from Start on; the last instance to wake wins.
	/// </summary>
	public static InstansiateFinishPoint finishInstance;

	public GameObject FinishPoint;

	void Awake(){
		finishInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
