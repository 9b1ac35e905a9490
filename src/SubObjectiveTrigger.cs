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
        // Subscribed only while enabled and removed in OnDisable, so a disabled object gets no
        // events.
        LevelObject.Objective_triggered += ObjectiveTriggered;
		LevelObject.Objective_Complete += showObjecitvieComplete;

    }
	
	// Update is called once per frame
	void Update () {

    }

    void ObjectiveTriggered(GameObject subObjective)
    {
        LevelObject eve = subObjective.GetComponent<LevelObject>();

        // Matches the exact runtime type name, so subclasses of RemoveIceObjective fall through.
        if (eve.GetType().Name == "RemoveIceObjective")
        {
            RemoveIceObjective eve1 = subObjective.GetComponent<RemoveIceObjective>();
            Debug.Log("showing subObjective areabar for RemoveIceObjective" + eve1.NumberOFBlockToRemove + eve1.TotalBlocks);
            if (areaBar != null)
            {
                Vector3 areaBarScale = areaBar.rectTransform.localScale;
                // Bar width is removed blocks over total, e.g. 3 of 12 gives 0.25. TotalBlocks of
                // 0 gives a non-finite scale.
                float val = (float)eve1.NumberOFBlockToRemove / (float)eve1.TotalBlocks;
                Debug.Log("float val:" + val);
                areaBarScale.x = val;
                areaBar.rectTransform.localScale = areaBarScale;
            }
        }
    }


	void showObjecitvieComplete(GameObject subObjective){
		
		LevelObject eve = subObjective.GetComponent<LevelObject>();
		
		if(eve.GetType().Name == "RemoveIceObjective"){
			
			RemoveIceObjective eve1 = subObjective.GetComponent<RemoveIceObjective>();

			// On completion the label moves to the next area, and the bar shows the next
			// objective's progress.
			areaText.text = eve1.nextAreaName;

			if(eve1.next!=null){
				RemoveIceObjective eve2 = eve1.next.GetComponent<RemoveIceObjective>();
				Debug.Log("setting next:" + eve2.TotalBlocks + eve2.NumberOFBlockToRemove);

				if(areaBar!=null){

					Vector3 areaBarScale = areaBar.rectTransform.localScale;
					float val = (float)eve2.NumberOFBlockToRemove/(float)eve2.TotalBlocks;
					areaBarScale.x = val;
					areaBar.rectTransform.localScale = areaBarScale;
				}

			}
		}
	}



    void OnDisable()
    {
		LevelObject.Objective_triggered -= ObjectiveTriggered;
		LevelObject.Objective_Complete -= showObjecitvieComplete;

    }
}
