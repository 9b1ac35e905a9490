/*
 * Drives an area progress bar and area name label from static LevelObject events, reacting only to
 * objectives whose component type is named exactly RemoveIceObjective. A triggered objective sets
 * the bar's x scale to its blocks-to-remove over its total blocks. A completed one shows its next
 * area name and presets the bar from the next linked objective. The handlers are subscribed only
 * between OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubObjectiveTrigger : MonoBehaviour {

	public Text areaText;

    public Image areaBar;

	// Use this for initialization
	void Start () {
    }

    void OnEnable()
    {
        LevelObject.Objective_triggered += ObjectiveTriggered;
		LevelObject.Objective_Complete += showObjectiveComplete;

    }
	
	// Update is called once per frame
	void Update () {

    }

    void ObjectiveTriggered(GameObject subObjective)
    {
        LevelObject levelObject = subObjective.GetComponent<LevelObject>();

        // The check compares the runtime type name, so a subclass of RemoveIceObjective would not
        // match.
        if (levelObject.GetType().Name == "RemoveIceObjective")
        {
            RemoveIceObjective iceObjective = subObjective.GetComponent<RemoveIceObjective>();
            Debug.Log("showing subObjective areabar for RemoveIceObjective" + iceObjective.NumberOFBlockToRemove + iceObjective.TotalBlocks);
            if (areaBar != null)
            {
                Vector3 areaBarScale = areaBar.rectTransform.localScale;
                // The float cast forces fractional division, so 3 blocks out of 12 gives a bar
                // scale of 0.25.
                float val = (float)iceObjective.NumberOFBlockToRemove / iceObjective.TotalBlocks;
                Debug.Log("float val:" + val);
                areaBarScale.x = val;
                areaBar.rectTransform.localScale = areaBarScale;
            }
        }
    }


	void showObjectiveComplete(GameObject subObjective){
		
		LevelObject levelObject = subObjective.GetComponent<LevelObject>();
		
		if(levelObject.GetType().Name == "RemoveIceObjective"){
			
			RemoveIceObjective iceObjective = subObjective.GetComponent<RemoveIceObjective>();

			areaText.text = iceObjective.nextAreaName;

			// Without a next objective the bar keeps its last scale while the label still changes.
			if(iceObjective.next!=null){
				RemoveIceObjective nextIceObjective = iceObjective.next.GetComponent<RemoveIceObjective>();
				Debug.Log("setting next:" + nextIceObjective.TotalBlocks + nextIceObjective.NumberOFBlockToRemove);

				if(areaBar!=null){

					Vector3 areaBarScale = areaBar.rectTransform.localScale;
					float val = (float)nextIceObjective.NumberOFBlockToRemove/nextIceObjective.TotalBlocks;
					areaBarScale.x = val;
					areaBar.rectTransform.localScale = areaBarScale;
				}

			}
		}
	}



    void OnDisable()
    {
		LevelObject.Objective_triggered -= ObjectiveTriggered;
		LevelObject.Objective_Complete -= showObjectiveComplete;

    }
}
