using UnityEngine;

/// <summary>
/// Only stores a ConstantForce reference; nothing in this class reads or changes it.
/// </summary>
public class Balancer : MonoBehaviour {

    public ConstantForce constantForceCompoent;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
