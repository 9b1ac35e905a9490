/*
 * Vehicle picker: currentVehicle indexes vehcileLocationTransforms, the AutoCam is aimed at that
 * location, and the left and right buttons step through the entries. Each change is published to
 * GameConstants.SelectedVehicle, which SetBus uses as its material index.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;

public class VehicleSelection : MonoBehaviour {
    public AutoCam ac; 
	public int currentVehicle;
    public  Transform[] vehcileLocationTransforms;
    public GameObject leftButton;
    public GameObject rightButton;

    // Use this for initialization
    void Start () {
        GameConstants.SelectedVehicle = currentVehicle;
        SetButtonsActive();
        setAutoCamTarget();
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    void setAutoCamTarget()
    {
        ac.SetTarget(GetCurrentVehicleLocationTransform());

    }

    Transform GetCurrentVehicleLocationTransform()
    {
        return vehcileLocationTransforms[currentVehicle];
    }

    void SetButtonsActive()
    {
        
        if (currentVehicle > 0)
        {
            leftButton.SetActive(true);
        }
        else
        {
            leftButton.SetActive(false);
        }

        // With three locations, index 2 hides the right button and index 0 hides the left, so the
        // visible buttons match the handlers' bounds checks.
        if (currentVehicle < (vehcileLocationTransforms.Length -1))
        {
            rightButton.SetActive(true);
        }
        else
        {
            rightButton.SetActive(false);
        }
    }

    public void LeftButton()
    {

        // Checked again so a call from elsewhere cannot step below the first entry.
        if (currentVehicle > 0)
        {
            currentVehicle--;
            setAutoCamTarget();
            SetButtonsActive();
            SelectVehicle();
        }
        
    }

    public void RightButton()
    {
        
        if (currentVehicle < (vehcileLocationTransforms.Length - 1))
        {
            currentVehicle++;
            setAutoCamTarget();
            SetButtonsActive();
            SelectVehicle();
        }
    }

    public void SelectVehicle()
    {
        GameConstants.SelectedVehicle = currentVehicle;
    }

    public void BackButton()
    {
        // Returns to scene 0, where UiHelper's Escape handling can show the exit dialog.
        Application.LoadLevel(0);
    }

}
