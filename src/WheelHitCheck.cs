/*
 * Checks whether every wheel collider under this object rests on ground tagged tagForHit, and
 * while they all do, counts down a parking timer shown by a shrinking time bar. Leaving the target
 * resets the timer and hides the bar. Each frame spent parked also starts a delayed coroutine
 * that, if the wheels are still on the target when it resumes, logs success and enables an
 * optional object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WheelHitCheck : MonoBehaviour
{
    public WheelCollider[] wheelsColliders;
    public bool hitTest;
    
    public string tagForHit = string.Empty;
    public float parkingTime = 5f;
    private float timer;
    public GameObject timeBar;
    public GameObject objectToEnale;
    // Start is called before the first frame update
    void Start()
    {
        timer = parkingTime;
        GetWheelCollidersInHierarchy();
    }

    // Update is called once per frame
    void Update()
    {
        foreach (var item in wheelsColliders)
        {
            // A wheel with no ground contact gives a null collider, so it counts as off target.
            Collider hitCollider = getWheelHit(item).collider;
            if (hitCollider != null && hitCollider.tag == tagForHit)
            {
                
                hitTest = true;               
            }
            else
            {
                // The first wheel that misses ends the loop, so hitTest stays true only when every
                // wheel matched.
                hitTest = false;
                break;
            }
        }

        if(hitTest)
        {            
            timeBar.SetActive(true);
            timer -= Time.deltaTime;
            if(timer>0)
            {
                // The bar's width is the fraction of time left. With parkingTime 5 and timer 2,
                // scale x is 0.4. The timer>0 guard keeps the scale from going negative.
                timeBar.transform.localScale = new Vector3(timer / parkingTime, 1, 1);
            }
            
            StartCoroutine(checkAfterDelay(parkingTime));
        }

        else
        {            
            timer = parkingTime;
            timeBar.SetActive(false);
        }


    }

    IEnumerator checkAfterDelay(float delay)
    {
       
        yield return new WaitForSeconds(delay);
        // This reads hitTest when the coroutine resumes, not when it started.
        if (hitTest)
        {
            Debug.Log("YAY SUCCESS");
            if(objectToEnale)
            {
                objectToEnale.SetActive(true);
            }
           
        }
        else
        {
            
            timer = parkingTime;
            timeBar.SetActive(false);
        }
    }

    private WheelHit getWheelHit(WheelCollider wc)
    {
        WheelHit wheelHit;
        if(wc.GetGroundHit(out wheelHit))
        {
            Debug.Log("WheelName:" + wc.name + "  WheelHitting:" + wheelHit.collider.name);
        }

        return wheelHit;
    }

    private void GetWheelCollidersInHierarchy()
    {
        // The wheels are gathered once, from this object and its children, when Start runs.
        wheelsColliders = transform.GetComponentsInChildren<WheelCollider>();
    }
}
