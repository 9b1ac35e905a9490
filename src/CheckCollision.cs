using UnityEngine;

public class CheckCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnCollisionStay(Collision collisionInfo)
    {
        // Log the colliders of all contact points
        Debug.Log("Hit Collider:" + collisionInfo.collider.name + " Hit Count:" + collisionInfo.contacts.Length);     
        
        // Unity still sends collision calls to disabled scripts, so contact names are logged only
        // while this component is enabled.
        if (this.enabled)
        {
            if (collisionInfo.contacts.Length > 0)
            {
                foreach (ContactPoint contact in collisionInfo.contacts)
                {
                    Debug.Log("This Collider:" + contact.thisCollider.name);
                    Debug.Log("Other Collider:" + contact.otherCollider.name);
                }
            }
        }
    }
}
