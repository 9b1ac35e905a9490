// Stand-in for the Realistic Car Controller package: the car controller that the scripts drive.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    // The pedals, each from 0 to 1: gas pushes the car forward, brake back.
    public float gasInput;
    public float brakeInput;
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
            GetComponent<Rigidbody>().AddForce(transform.forward * ((gasInput - brakeInput) * enginePower));
        }
    }
}
