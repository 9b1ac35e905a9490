/*
 * Holds view transforms that ChangeCameraOnClick reads from the current vehicle for its follow
 * camera.
 */
using UnityEngine;

public class CameraViews : MonoBehaviour
{
    public Transform[] views;

}
