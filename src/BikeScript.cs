using UnityEngine;

public class BikeScript : MonoBehaviour {
    BikeState bikestate;
    public float EnginePower = 50.0f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void FixedUpdate() {
        // Pushes along the bike's local X axis every physics step, scaled by EnginePower.
        GetComponent<Rigidbody>().AddRelativeForce(EnginePower, 0, 0);
    }
}
