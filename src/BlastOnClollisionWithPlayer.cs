/*
 * Turns on an explosion object, and an explosion camera if one is assigned, when a collider tagged
 * Player hits this object.
 */
using UnityEngine;

public class BlastOnClollisionWithPlayer : MonoBehaviour {
    public GameObject explosionCam;
    public GameObject explosion;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision coll)
    {
        Debug.Log("Collided with object(tag): " + coll.collider.tag + " and name: " + coll.collider.name);

        // Colliders with any other tag are only logged.
        if (coll.collider.tag == "Player")
        {
            Explode();
        }
    }

    void Explode()
    {
        explosion.SetActive(true);

        // explosionCam may be left unassigned, in which case only the explosion is shown.
        if (explosionCam != null)
        {
            explosionCam.SetActive(true);
        }
    }
}
