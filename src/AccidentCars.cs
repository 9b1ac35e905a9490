/*
 * Public one-argument methods that make a Rigidbody physics-driven, show or hide a GameObject, or
 * set a splineMove's speed to 100.
 */
using SWS;
using UnityEngine;
public class AccidentCars : MonoBehaviour
{
    public void ActiveRigidbody(Rigidbody _body)
    {
        // Clearing isKinematic hands the body over to the physics engine.
        _body.isKinematic = false;
    }
    public void ActiveGameObect(GameObject _body)
    {
        _body.SetActive(true);
    }
    public void DeActiveGameObect(GameObject _body)
    {
        _body.SetActive(false);
    }
    public void _speedincrease(splineMove _body)
    {
        _body.ChangeSpeed(100.0f);
    }
    // Use this for initialization
    void Start()
    {


    }
}
