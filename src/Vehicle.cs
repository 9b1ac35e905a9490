using UnityEngine;

public class Vehicle : MonoBehaviour
{
    public GameObject VehicleObject;        //carries the vehicle's CameraViews
    public Transform PlayerLandingPoint;    //where the character lands on leaving
    bool m_isActive;
    //setting this property switches the vehicle object on or off
    public bool VehicleActive
    {
        get
        {
            return m_isActive;
        }
        set
        {
            m_isActive = value;
            VehicleObject.SetActive(value);
        }
    }
}
