/*
 * When a collider tagged "ep" enters this trigger, stops the GameTime countdown, moves this object
 * to the end point indexed by level, and shows the display object.
 */
using UnityEngine;

public class endpoint : MonoBehaviour
{
    public GameObject[] vehicle;
    public GameObject[] startpoints;
    public GameObject[] endpoints;
    public GameObject display;
    public int level;
    public int vehicleselecetd;
    public GameTime _GameTime;
    public CameraControls _truckmanager;

    // Start is called before the first frame update
    void Start()
    {
    }

    void OnTriggerEnter(Collider ep)
    {
        if (ep.tag == "ep")
        {
            _GameTime.timeEnabled = false;

            transform.position = endpoints[level].transform.position;
            Debug.Log("message" + ep);
            display.SetActive(true);

        }

    }
}
