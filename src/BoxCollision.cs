using UnityEngine;
using UnityEngine.UI;

public class BoxCollision : MonoBehaviour {

    public bool BoxOnVehicle = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionStay(Collision collision)
    {
        // Cleared once the crate touches an object named Terrain, and never set back here.
        if(collision.gameObject.name == "Terrain" && (BoxOnVehicle == true))
        {
            BoxOnVehicle = false;
        }
    }

}
