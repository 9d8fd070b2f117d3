using UnityEngine;

/// <summary>
/// The bike's controller; only its state is kept here, as no script drives the bike's motor.
/// </summary>
public class CarController2D : MonoBehaviour {

	public enum PlayerStates { Ready, Running, Pause };

	public PlayerStates playerState;
}
