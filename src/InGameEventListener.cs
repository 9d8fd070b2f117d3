/*
 * An empty MonoBehaviour component whose only member is a public parameterless constructor.
 */
using UnityEngine;

public class InGameEventListener : MonoBehaviour {

	public InGameEventListener(){}
}
