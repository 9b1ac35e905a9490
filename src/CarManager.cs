using UnityEngine;

public class CarManager : MonoBehaviour
{
    public RCC_Camera _RCC_Camera;
    public RCC_CarControllerV3[] RCC_CarControllerV3;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Needs at least three array entries, or indexing throws; within one call the camera ends on
    /// element 2.
    /// </summary>
    public void ChangeCar()
    {
        Debug.Log("Change Car Called ");
        _RCC_Camera.playerCar = RCC_CarControllerV3[0].transform;
        
        Debug.Log("change car called");
        _RCC_Camera.playerCar = RCC_CarControllerV3[1].transform;
        Debug.Log("change car called");
        _RCC_Camera.playerCar = RCC_CarControllerV3[2].transform;
    }
}
