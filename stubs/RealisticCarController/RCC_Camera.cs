// Stand-in for the Realistic Car Controller package: the camera that follows the player's car.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
    public bool useCinematicCameraMode;
    float distance = 6f;
    float height = 2f;

    // Follows from behind and above; in cinematic mode it stays put and only turns to the car.
    void LateUpdate()
    {
        if (!playerCar)
            return;
        if (!useCinematicCameraMode)
        {
            transform.position = playerCar.position - playerCar.forward * distance + Vector3.up * height;
        }
        transform.LookAt(playerCar);
    }
}
