/*
 * Deactivates this GameObject delay seconds after each enable. Deactivation stops the coroutine,
 * so every re-enable starts a fresh wait.
 */
using UnityEngine;
using System.Collections;

public class TimedDisable : MonoBehaviour {

    public float delay = 1f;

    void OnEnable()
    {
        StartCoroutine(timedDisable(delay));
    }

    System.Collections.IEnumerator timedDisable(float delay_){
        
        yield return new WaitForSeconds(delay_);

        gameObject.SetActive(false);
    }
}
