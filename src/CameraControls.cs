/*
 * On start, restores normal time scale and stores and logs the selected vehicle index read from
 * GameConstants.
 */
using UnityEngine;

public class CameraControls : MonoBehaviour
{
    public RCC_Camera MainCamera;
    int CurrentTruck_index;
    public GameObject currentTrucks;

    void Start()
    {
        Time.timeScale = 1;
        CurrentTruck_index = GameConstants.SelectedVehicle;
        Debug.Log("CurrentTruck_index"+CurrentTruck_index);
    }
}
