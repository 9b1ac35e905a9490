/*
 * Every time this component is enabled, it waits the delay in seconds, then activates each listed
 * object and deactivates each object in the second list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DelayedEnableDisable : MonoBehaviour {

    public GameObject[] objectsToEnable;
    public GameObject[] objectToDisable;
    public float delay = 1f;

    void OnEnable () {
        StartCoroutine (delayedEnable (delay));
    }

    IEnumerator delayedEnable(float delay_) {
        yield return new WaitForSeconds (delay_);
        foreach ( GameObject go in objectsToEnable) {
            go.SetActive (true);
        }

        // Disabling runs after enabling, so an object in both lists ends up inactive.
        foreach ( GameObject go in objectToDisable) {
            go.SetActive (false);
        }

    }
	
}
