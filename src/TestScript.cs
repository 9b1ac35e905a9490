using UnityEngine;

/// <summary>
/// Logs lifecycle and collision events. Collisions need a rigidbody on one side.
/// </summary>
public class TestScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("Start");
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

	void OnEnable(){
		Debug.Log ("Enable");
	}

	void OnDisable(){
		Debug.Log("Disable");
	}

	void OnCollisionEnter(Collision collidedObject){
		Debug.Log("collided Object with cube is" + collidedObject.gameObject.name);
	}
	
}
