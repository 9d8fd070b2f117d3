/*
 * Pushes this body upward on each 2D collision, applying a force of 50 at every contact point.
 */
using UnityEngine;

public class RagDollBackForce : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col) {
		if( col.contacts.Length > 0) {
			foreach (ContactPoint2D contact in col.contacts) {
				// The force is added once per contact, so two contacts apply 100 upward in total.
				GetComponent<Rigidbody2D>().AddForceAtPosition(Vector2.up * 50.0f, contact.point );
			} 
		}
	}
}
