/*
 * When a collider tagged "bc" enters this trigger, stops the GameTime countdown, kills the current
 * truck's engine, shows the display object, and switches this object's RCC_Camera to cinematic
 * mode.
 */
using UnityEngine;

public class failpoint : MonoBehaviour
{
    public GameObject display;
    public GameTime _GameTime;
    public CameraControls _truckmanager;
    // Start is called before the first frame update
    void Start()
    {
    }

    void OnTriggerEnter(Collider bc)
    {
        if (bc.tag == "bc")
        {
            _GameTime.timeEnabled = false;
            _truckmanager.currentTrucks.GetComponent<RCC_CarControllerV3>().KillEngine();
            
            Debug.Log("failpoint" + bc);
            display.SetActive(true);
            gameObject.GetComponent<RCC_Camera>().useCinematicCameraMode = true;
        }

    }
}
