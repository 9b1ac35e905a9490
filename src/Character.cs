using UnityEngine;

public class Character : MonoBehaviour
{
    public GameObject CharacterObject;
    public GameObject CharacterControls;
    public GameObject CamerasObject;
    bool m_isActive;
    //setting this property shows or hides the character together with its cameras and controls
    public bool Active
    {
        get
        {
            return m_isActive;
        }
        set
        {
            // The field is set first so ChangeCharacterActiveState reads the new value; setting
            // the same value again still reapplies it.
            m_isActive = value;
            ChangeCharacterActiveState();
        }
    }
    // Use this for initialization
    void Start ()
    {
		
	}

	// Update is called once per frame
	void Update ()
    {
		
	}

    void ChangeCharacterActiveState()
    {
        // The character, its cameras and its controls always switch together, so all three must be
        // assigned.
        if (m_isActive)
        {
            CharacterObject.SetActive(true);
            CamerasObject.SetActive(true);
            CharacterControls.SetActive(true);
        }
        else
        {
            CharacterObject.SetActive(false);
            CamerasObject.SetActive(false);
            CharacterControls.SetActive(false);
        }

    }
}
