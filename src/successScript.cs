/*
 * Success dialog: pauses the current vehicle on enable and wires its next and back buttons. Next
 * only advances the stored level, wrapping 10 to 1, and back loads scene 0.
 */
using UnityEngine;

public class successScript : MonoBehaviour {

	public DialogButton next;

	public DialogButton back;

	public VehicalManager vmgr;
	// Use this for initialization
	void Start () {
		if(next){
			next.TouchDown_Click_Event+=nextLevel;
		}
		if(back){
			back.TouchDown_Click_Event+=backAction;		
		}
	}

	void OnEnable(){
		vmgr.PauseCurrentVehical ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void nextLevel(GameObject sender){
		int lvlNo = PlayerPrefs.GetInt (GameConstants.keyForLevel) + 1 ;
		if(lvlNo>10) lvlNo=1;
		PlayerPrefs.SetInt (GameConstants.keyForLevel, lvlNo);
		PlayerPrefs.Save ();
	}

	void backAction(GameObject sender){
		Application.LoadLevel (0);
	}
}
