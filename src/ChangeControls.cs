using UnityEngine;

public class ChangeControls : MonoBehaviour
{
    private RCC_CarControllerV3 carController;
    public int currentCOntrol = 2;
    
    // Start is called before the first frame update
    void Start()
    {
       // Cached before ChnageControls runs; stays null if this object has no RCC_CarControllerV3.
       carController = this.gameObject.GetComponent<RCC_CarControllerV3>();
       ChnageControls();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChnageControls()
    {
        if (carController)
        {
        }
    }
}
