using UnityEngine;

public class CameraSwitcher : MonoBehaviour {

    public GameObject[] cameras; //array to hold cameras
    private int currentIndex; //hold id of the current active camera

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The obj argument is not used. Every camera is switched off, then the next one on;
    /// currentIndex starts at 0, so with 3 cameras the calls activate 1, 2, 0, 1.
    /// </summary>
    public void switchCamera(GameObject obj)
    {
        Debug.Log("Camera Switcher Hit, cameras.length:" + cameras.Length);
        for (int i = 0; i < cameras.Length; i++)
        {
            cameras[i].SetActive(false);
        }

        currentIndex = currentIndex + 1; //increment index to get the next 
        Debug.Log("CurrentIndexCamera" + currentIndex);
        if (currentIndex < cameras.Length)
        {
            cameras[currentIndex].SetActive(true);
        }
        else
        {
            //we have reached the end of cameras array
            currentIndex = 0; //reset the current index and set the first object to active
            cameras[currentIndex].SetActive(true);
        }
    }

    void OnDisable()
    {
        
    }
}
