using UnityEngine;

public class CharacterItems : MonoBehaviour {

    /// <summary>
    /// Set by CharacterManager when a GoldKey or SilverKey is touched; never cleared.
    /// </summary>
    public bool hasKey;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
