using UnityEngine;

public class SetBus : MonoBehaviour {

	public MeshRenderer mat1;

	public Material[] setmat;


	/// <summary>
	/// Runs on every enable. setmat needs one entry per SelectedVehicle index.
	/// </summary>
	void OnEnable()
	{
		Debug.Log ("Setting Bus Mat: " + GameConstants.SelectedVehicle);
			mat1.material = setmat[GameConstants.SelectedVehicle];

	}

	// Update is called once per frame
	void Update () {
	
	}
}
