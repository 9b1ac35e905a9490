using UnityEngine;

public class ConstantRotation : MonoBehaviour {
    public Vector3 rotation;
    public float rotationFector = 1.0f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The rotation is per frame, not per second, so the speed depends on frame rate.
        transform.Rotate(rotation * rotationFector);  
	}
}
