using UnityEngine;

/// <summary>
/// Holds references only. Start and Update do nothing.
/// </summary>
public class SetArrowTarget : MonoBehaviour {

	public Arrow arrowScipt;
	public LevelManager levelManager;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
