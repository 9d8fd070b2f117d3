using UnityEngine;

public class ScoreKeeper : MonoBehaviour {

	/// <summary>
	/// Kept in PlayerPrefs, so the coins outlast the scene reloads of a restart or a revive.
	/// </summary>
	public int coinOwned
	{
		get { return PlayerPrefs.GetInt("coinOwned"); }
		set { PlayerPrefs.SetInt("coinOwned", value); }
	}
}
