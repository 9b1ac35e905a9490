using UnityEngine;
using UnityStandardAssets.Utility;

public class ChangeCameraOnClick : MonoBehaviour {
    public VehicalManager vmgr;

    public Transform[] views;
    
    public SmoothFollow sf;
    int currentView; //hold the index of the member of the array which is current target
    
    
    // Use this for initialization
    void Start () {

        // Without a VehicalManager, views keeps whatever was set in the Inspector.
        if (vmgr)
        {
            views = vmgr.currentVehical.VehicleObject.GetComponent <CameraViews>().views;
        }

	}

    public void ChangeView()
    {
        // The follow camera takes the next view, e.g. with 3 views it runs 1, 2, 0.
        currentView = currentView + 1; //forward - move to the next view, wrapping around at the end
        if (currentView == views.Length)
        {
            currentView = 0;
        }
        sf.target = views[currentView];
    }
}
