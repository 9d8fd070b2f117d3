using UnityEngine;
using UnityEngine.UI;

public class GameOverFailedScript : MonoBehaviour
{
	public GameObject levelAlreadyCleared;
	public GameObject levelNotCleared;

    public void OnEnable()
    {
		// Both keys read 0 when unset, so a fresh save shows the not-cleared panel.
		int level = PlayerPrefs.GetInt("CurrentLvl");
		int unlocked = PlayerPrefs.GetInt("UnlockedLevel");
		// Level 3 with UnlockedLevel 5 shows the cleared panel; level 35 always does, whatever the
		// unlock progress.
		if(level<unlocked||level==35)
		{
            levelAlreadyCleared.SetActive(true);

		}
		else
		{
            levelNotCleared.SetActive(true);
		}

    }
}
