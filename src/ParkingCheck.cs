/*
 * Checks each child WheelCollider's ground contact every frame and, while wheels rest on colliders
 * tagged ParkingTag, counts ParkingTime seconds down, shrinking the bar's width to show what
 * remains. When the count hits zero, or at once when a wheel touches a "trailerParking" tag with
 * ParkingTag set to match, objectsToEnable are enabled and objectsToDisable disabled. A collider
 * named "LevelComplete" stores a GameOver preference and loads the GameOver scene; one named
 * "level" is hidden. Any other ground resets the timer.
 */
using UnityEngine;

public class ParkingCheck : MonoBehaviour
{

    /// <summary>
    /// Filled in Start from this object's children, replacing any array assigned in the Inspector.
    /// </summary>
    public WheelCollider[] wheelColliders;
    bool grounded;
    public float ParkingTime = 5f;
    public string ParkingTag = "Def";
    bool onParkingGround;

    bool countdownPending=true;
    public float timer;

    public GameObject bar;
    public GameObject[] objectsToEnable;
    public GameObject[] objectsToDisable;
    public GameObject barBG;

    void Start ()
	{
        if (barBG)
        {
            barBG.SetActive(false);
        }
        timer = ParkingTime;
        if (bar)
        {
            bar.SetActive(false);
        }

		GetAllWheelColliders();

	}
	
	void Update ()
	{
	    grounded = false;
		foreach(WheelCollider wheel in wheelColliders)
		{
			WheelHit hit;
            if (wheel.GetGroundHit(out hit))
            {
                
                grounded = true;
                // Runs every frame while touching and leaves onParkingGround unchanged, so the
                // countdown neither starts nor resets here.
                if (hit.collider.tag == "trailerParking" && ParkingTag == "trailerParking")
                {

                    foreach (GameObject item in objectsToEnable)
                    {
                        item.SetActive(true);
                    }
                    foreach (GameObject item in objectsToDisable)
                    {
                        item.SetActive(false);
                    }

                }

                else if (hit.collider.tag == ParkingTag)
                {
                    // onParkingGround carries over between frames, so a wheel without ground contact
                    // leaves it unchanged.
                    onParkingGround = true;

                }
                else if (hit.collider.name == "LevelComplete")
                {
                    Debug.Log("Wheel Hit:" + hit.collider.name);
                    onParkingGround = true;

                    // Load Game Over Screen
                    PlayerPrefs.SetString("GameOver", "LevelComplete"); //// Player Prefs to 'Level Completed'
                    PlayerPrefs.Save(); //// 1) Save Player Prefs                            

                    Application.LoadLevel("GameOver");
                }
                else if (hit.collider.name == "level")
                {
                    Debug.Log("Wheel Hit:" + hit.collider.name);
                    // Turning off the collider and the object keeps later frames from hitting it
                    // again.
                    hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    hit.collider.gameObject.SetActive(false);

                    onParkingGround = true;
                }

                else
                {
                    // One wheel on other ground restarts the countdown, and break skips the
                    // remaining wheels, so it outweighs any wheels already checked; with
                    // ParkingTime 5, three seconds of progress would be lost.
                    onParkingGround = false;
                    timer = ParkingTime;
                    break;
                }
            }
            else
            {
            }
		}


        // countdownPending is cleared when the countdown ends, so each component runs it only once.
        if (onParkingGround&&countdownPending)
        {
            StartTimer();
        }
        else
        {
            // The bar hides whenever no wheel holds parking ground or the countdown has already
            // finished.
            if (bar) bar.SetActive(false);
            if (barBG) barBG.SetActive(false);
        }
	}

	void StartTimer()
	{  
        // StartTimer runs once per frame while parked, so subtracting deltaTime makes timer fall
        // in real seconds; at 60 fps, 5 seconds takes about 300 frames.
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            onParkingGround = false;
            countdownPending = false;
            if (bar) bar.SetActive(false);
            if (barBG) barBG.SetActive(false);
            Debug.Log("parking area is cleared: ");
            //set enable obejcts//
            foreach (GameObject item in objectsToEnable)
            {
                item.SetActive(true);
            }
            foreach (GameObject item in objectsToDisable)
            {
                item.SetActive(false);
            }
        }
        else
        {
            SetBar();
        }
	}

	void GetAllWheelColliders()
	{
        wheelColliders = GetComponentsInChildren<WheelCollider>();
	}

	WheelHit getWheelHit(WheelCollider wc)
	{
	    WheelHit hit;
	    if (wc.GetGroundHit(out hit))
	    {

	    }
        return hit;
	}

    void SetBar()
    {
        if (bar)
        {
            bar.SetActive(true);
            if (barBG) barBG.SetActive(true);
            // The x scale falls from 1 toward 0 as the timer drains; timer 2 of ParkingTime 5
            // gives 0.4.
            bar.transform.localScale = new Vector3(timer / ParkingTime, 1f, 1f);
        }
    }
}
