/*
 * Forwards this object's collision-enter and trigger enter/exit events by SendMessage to the first
 * CharacterManager in the scene, which has handlers with those names; collision stay does nothing.
 */
using UnityEngine;

public class CharacterCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision collisionInfo)
    {
        // A CharacterManager must exist in the scene, or the lookup returns null and this call
        // throws.
        FindObjectOfType<CharacterManager>().gameObject.SendMessage("CharacterCollisionEntered", collisionInfo);
    }
    void OnCollisionStay(Collision collisionInfo)
    {
    }

    void OnTriggerEnter(Collider col)
    {
        FindObjectOfType<CharacterManager>().gameObject.SendMessage("CharacterTriggerEntered", col);
    }
    void OnTriggerExit(Collider col)
    {
        FindObjectOfType<CharacterManager>().gameObject.SendMessage("CharacterTriggerExit", col);
    }
}
