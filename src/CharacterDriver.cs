using UnityEngine;

public class CharacterDriver : Character {

    /// <summary>
    /// Set by CharacterManager when entering or leaving a vehicle.
    /// </summary>
    public bool characterInVehicle;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
