/*
 * Shows the objective strip whenever any LevelObject reports an objective complete, listening only
 * while this component is enabled.
 */
using UnityEngine;

public class ShowObjectiveCompText : MonoBehaviour {


	public GameObject objectiveStrip;
	// Use this for initialization

	void OnEnable(){
		LevelObject.Objective_Complete += showObjectiveComplete;
	}

	void OnDisable(){
		LevelObject.Objective_Complete -= showObjectiveComplete;
	}

	void Start () {
	
	}


	void showObjectiveComplete(GameObject objective){

		if(objectiveStrip){
			objectiveStrip.SetActive(true);
		}

	}
}
