/*
 * Keeps one control object active and cycles through the controls in array order each time
 * SwitchControl is called.
 */
using UnityEngine;

public class ControlSwitcher : MonoBehaviour {

    public GameObject[] controls;
    private int controlIndex;
    public int currentControl = 1;

    void OnEnable()
    {
        controlIndex = currentControl - 1;
        setDefault(); 
    }

	// Use this for initialization
	void Start () {
        controlIndex = currentControl - 1;
        setDefault();
	}
	
	// Update is called once per frame
	void Update () {  

    }

    void setDefault()
    {
        // The index is reset to 0 here, so each enable or start shows the first control whatever
        // currentControl holds.
        controlIndex = 0;
        DisableAllControls();
        activateCurrentControl();
    }

    void toggleControl()
    {
        controlIndex++;
        // Wraps after the last control, e.g. with 3 controls the index runs 1, 2, 0.
        if (controlIndex == controls.Length)
        {
            controlIndex = 0;
        }
    }

    public void SwitchControl()
    {
        toggleControl();
        DisableAllControls();
        activateCurrentControl();
    }

    void activateCurrentControl()
    {
        controls[controlIndex].SetActive(true);
    }

    void DisableAllControls()
    {
        foreach (GameObject control in controls)
        {
            control.SetActive(false);
        }
    }
}
