using UnityEngine;

public class TImedDestruction : MonoBehaviour {

	public float time; 

	float originalTime;
	// Use this for initialization
	void Start () {
		// The starting time is kept so each enable counts down the full span again.
		originalTime = time;
	
	}

	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		if(time <= 0) {
			gameObject.SetActive(false); 
			
		}
	
	}

	void OnDisable(){
		// Restores the countdown so the next enable starts from the full time.
		time = originalTime;
	}
}
