using UnityEngine;

public class CameraRotation : MonoBehaviour {
    public Transform cameraTarget;
    Ray camRay;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 direction = cameraTarget.position - transform.position; //The target position(car) minus the camera position, results in the desired direction
        float distance = direction.magnitude; //calculate the distance between origin and target
        // The end point is the unit direction used as a world position, e.g. (0,0,1) for a target
        // straight ahead.
        Debug.DrawLine(transform.position, (direction / distance), Color.red);//draw a line from origin to the normalized direction
    }
}
