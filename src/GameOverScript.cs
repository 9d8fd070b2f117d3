using UnityEngine;

/// <summary>
/// Marks the game-over screen: while it is up, an ad can revive the player.
/// </summary>
public class GameOverScript : MonoBehaviour {
}
