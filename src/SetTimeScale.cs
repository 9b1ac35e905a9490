using UnityEngine;

/// <summary>
/// Resets the global time scale to 1 whenever this scene starts.
/// </summary>
public class SetTimeScale : MonoBehaviour {

	public float timeScale = 1; 
	// Use this for initialization
	void Start () {
		Time.timeScale = 1; 	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
