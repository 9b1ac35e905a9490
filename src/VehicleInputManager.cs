/*
 * Turns accelerate and brake button states into RCC_CarControllerV3 inputs through one signed
 * value: 1 gives full gas and -1 gives full brake. The value is written to the controller every
 * frame. The controller must sit on this GameObject.
 */
using UnityEngine;

public class VehicleInputManager : MonoBehaviour {
    private RCC_CarControllerV3 carController;
    private float motorInputValue;
    
    void Start ()
    {
        carController = this.gameObject.GetComponent<RCC_CarControllerV3>();
    }
    
    void Update ()
    {
        carController.gasInput = Mathf.Clamp(motorInputValue, 0f, 1f);
        carController.brakeInput = Mathf.Clamp(-motorInputValue, 0f, 1f);
    }




    public void Accelrate(bool accel)
    {
        if (accel)
        {
            Debug.Log("Accelrate car");
                motorInputValue = 1f;
        }
        else
        {
            Debug.Log("De-Accelrate car");
                // Releasing either button zeroes the shared value, so it also cancels the other.
                motorInputValue = 0f;
        }
    }

    public void Break(bool vehicleBreak)
    {
        if (vehicleBreak)
        {
            Debug.Log("Break car");
            motorInputValue = -1f;
        }
        else{
            Debug.Log("release break car");
            motorInputValue = 0f;
        }

    }

}
