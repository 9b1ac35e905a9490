// Stand-in for the Realistic Car Controller package: the car controller that the scripts drive.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    // The drive input: 1 forward, -1 back, 0 none.
    public float clutchInput;
    bool engineRunning = true;
    float enginePower = 2000f;

    public void KillEngine()
    {
        engineRunning = false;
    }

    void FixedUpdate()
    {
        if (engineRunning)
        {
            GetComponent<Rigidbody>().AddForce(transform.forward * (clutchInput * enginePower));
        }
    }
}
