using UnityEngine;

/// <summary>
/// The camera takes the bike's x and y every frame and keeps its own z, so the depth does not
/// change.
/// </summary>
public class BikeFollow : MonoBehaviour {
    
    public Transform targetBike;
    private Transform thisTransform;
    private Vector2 velocity;
    /// <summary>
    /// Never read; the follow is a direct snap, with no smoothing.
    /// </summary>
    private float smoothTime = 0.3f;
 
    // Initialization
    void Start () {

        // Cache the transforms of this GameObject for quick access
        thisTransform = transform;
    }
 
    // Update is called each frame
    void Update ()
    {
        // Move towards the target Bike
        thisTransform.position =  new Vector3 (targetBike.position.x, targetBike.position.y, thisTransform.position.z);
    }
 
}
