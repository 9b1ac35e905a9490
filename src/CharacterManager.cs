/*
 * Decides when the active character may enter a vehicle and drives the enter/exit button.
 * CharacterCollision sends it trigger events. Touching a key sets hasKey. Entering a
 * Vehicle-tagged trigger while holding a key as a CharacterDriver stores that vehicle and enables
 * the button. DriveVehicleButtonAction then either activates that vehicle through VehicalManager
 * and hides the character, or deactivates all vehicles and puts the character back at the
 * vehicle's landing point.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterManager : MonoBehaviour
{
    public Button characterVehicleButton;
    public Character currentActiveCharacter;
    public VehicalManager vMgr;
    /// <summary>
    /// Set only when a keyed driver enters a vehicle trigger, and cleared on leaving the vehicle.
    /// </summary>
    Vehicle vehicleToDrive; //the vehicle the character is near and may drive
    // Use this for initialization
    void Start()
    {
        // The button stays disabled until a qualifying vehicle trigger is entered.
        characterVehicleButton.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void CharacterCollisionEntered(Collision collisionInfo)
    {
        Debug.Log("[CharacterManager]CharacterCollisionEntered" + collisionInfo.collider.name);
    }
    void CharacterTriggerEntered(Collider col)
    {
        Debug.Log("[CharacterManager]CharacterTriggerEntered" + col.name);        
        // if the character entered a vehicle's trigger
        if (col.tag == "Vehicle")
        {  
            //we have to first check if this character has a key or not
            CharacterItems tempItems = currentActiveCharacter.CharacterObject.GetComponent<CharacterItems>();
            
            Debug.Log("Type OF Character:"+ currentActiveCharacter.GetType());

            // The type check is exact, so a subclass of CharacterDriver does not qualify.
            if (tempItems && tempItems.hasKey && currentActiveCharacter.GetType() == typeof(CharacterDriver))
            {
                // GetComponentInParent lets the trigger sit on a child object of the vehicle.
                vehicleToDrive = col.gameObject.GetComponentInParent<Vehicle>();
                characterVehicleButton.interactable = true;
            }
        }

        if (col.tag == "Key")
        {
            if (col.name == "GoldKey")
            {
                CharacterItems tempItems = currentActiveCharacter.CharacterObject.GetComponent<CharacterItems>();
                if (tempItems)
                {
                    tempItems.hasKey = true;
                }
            }
            if (col.name == "SilverKey")
            {
                CharacterItems tempItems = currentActiveCharacter.CharacterObject.GetComponent<CharacterItems>();
                if (tempItems)
                {
                    tempItems.hasKey = true;
                }
            }
            // Any Key-tagged object is destroyed on touch, even if its name matches neither key or
            // the character has no CharacterItems.
            Destroy(col.gameObject);
        }

    }
    void CharacterTriggerExit(Collider col)
    {
        Debug.Log("[CharacterManager]CharacterTriggerExit" + col.name);
        // Leaving the trigger disables the button but keeps vehicleToDrive.
        if (col.tag == "Vehicle" && currentActiveCharacter.GetType() == typeof(CharacterDriver))
        {
            characterVehicleButton.interactable = false;
        }
    }

    /// <summary>
    /// The cast requires the active character to be a CharacterDriver.
    /// </summary>
    public void DriveVehicleButtonAction()
    {
       // if the character is driving then exit the vehicle
        if (((CharacterDriver)currentActiveCharacter).characterInVehicle == true)
        {
            RemoveFromVehicle();
        }
        else
        {
            DriveVehicle(vehicleToDrive);
        }
            
    }
    void DriveVehicle(Vehicle vhcl)
    {
        vMgr.ActivateVehicle(vhcl);
        //deactivate the character that is driving
        currentActiveCharacter.Active = false;

        ((CharacterDriver)currentActiveCharacter).characterInVehicle = true;
    }
    void RemoveFromVehicle()
    {
        vMgr.DeativateAllVehicles();
        //reactivate the character that was driving
        currentActiveCharacter.Active = true;
        ((CharacterDriver)currentActiveCharacter).characterInVehicle = false;
        // vehicleToDrive is read here before the next line clears it, so these two lines must stay
        // in this order.
        currentActiveCharacter.CharacterObject.transform.position = vehicleToDrive.PlayerLandingPoint.position;
        vehicleToDrive = null;
        characterVehicleButton.interactable = false;
    }
}
