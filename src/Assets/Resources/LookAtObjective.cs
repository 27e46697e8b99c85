/*
 * Each physics step, faces this object directly away from Objective, keeping only yaw when
 * Vertical is set.
 */
using UnityEngine;

public class LookAtObjective : MonoBehaviour {
	public Transform Objective;
	public bool Vertical;
	public bool Zeta;

	void FixedUpdate () {
		// Looks at the point mirrored through this object's position, so the forward axis points
		// away from Objective.
		transform.LookAt (2 * transform.position - Objective.position);
		if (Vertical) {
			transform.rotation = Quaternion.Euler (0.0f, transform.rotation.eulerAngles [1], 0.0f);
		}
	}
}
