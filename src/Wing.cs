using UnityEngine;

public class Wing : MonoBehaviour {
	Rigidbody body;
	public float liftCoefficient;

	// Use this for initialization
	void Start () {
		Transform parent = transform;
		// Uses the nearest Rigidbody on this object or an ancestor; with none, no lift.
		while (parent != null && parent.GetComponent<Rigidbody>() == null) {
			parent = parent.parent;
		}
		if (parent != null) {
			body = parent.GetComponent<Rigidbody> ();
		}
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		if (body != null) {
			// Lift grows with speed squared.
			float lift = liftCoefficient * body.velocity.sqrMagnitude;
			body.AddForceAtPosition (lift * transform.up, transform.position);
		}
	}
}
