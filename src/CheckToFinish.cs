using UnityEngine;

public class CheckToFinish : MonoBehaviour {

	public static bool LevelCompleteFlag;
}
