/*
 * Tracks which entry of vehicals is active: every activation first clears all flags, then sets one
 * and stores it in currentVehical, whose Rigidbody the pause and resume methods freeze or release.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour 
{
	public ScoreManager smgr;
	public Vehicle[] vehicals;
	public Vehicle currentVehical=null;


	void Start () 
	{
		DeativateAllVehicles ();
	}
	void Update () 
	{
	}

	public void PauseCurrentVehical()
	{
		// Needs a prior activation, since currentVehical starts null.
		currentVehical.GetComponent<Rigidbody>().isKinematic = true;
	}
	public void resumeCurrentVehical()
	{
		currentVehical.GetComponent<Rigidbody>().isKinematic = false;
	}
	//Deativate All Active Vehicles
	public void DeativateAllVehicles()
	{
		foreach(Vehicle v in vehicals)
		{
			v.VehicleActive=false;
		}
	}
	//Active Vehicle Based on Index
	public void ActivateVehicle(int vehicleIndex)
	{
		DeativateAllVehicles();
		vehicals[vehicleIndex].VehicleActive=true;
		vehicals[vehicleIndex].GetComponent<Rigidbody>().isKinematic = false;
		currentVehical=vehicals[vehicleIndex];
	}
	//Activates a Vehicle by Reference
	public void ActivateVehicle(Vehicle vhcl)
	{

		// Adds 10 on every call, even when vhcl is not found and nothing changes.
		smgr.AddScore (10);
		Debug.Log ("Activating Vehicle Named:" + vhcl.name);
		foreach (Vehicle v in vehicals) 
		{
			
			if(v.Equals(vhcl))
			{
				
				DeativateAllVehicles();
				vhcl.VehicleActive=true;
				currentVehical=vhcl;
				break;
			}
			
		}
		
	}
}
