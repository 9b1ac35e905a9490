using UnityEngine;

public class EnableCars : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject[] CarsComponent;
	public VehicleCamera _vehicle;
	int showingCar = 0;

	void Start () 
	{
		// The vehicle chosen in VehicleSelection; the index must fit both arrays.
		showingCar = GameConstants.SelectedVehicle;
		Cars [showingCar].SetActive (true);
		CarsComponent [showingCar].SetActive (true);
		_vehicle.target = CarsComponent [showingCar].gameObject.transform;
	}
}
