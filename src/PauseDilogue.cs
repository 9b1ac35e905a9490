/*
 * Pauses by showing a panel and setting Time.timeScale to 0, and resumes by hiding it and
 * restoring 1; both scene loads reset the scale first.
 */
using UnityEngine;
using UnityEngine.UI;


public class PauseDilogue : MonoBehaviour {

	public void LoadLevel(int numb)
	{
		// Time.timeScale carries over between scenes, so without this reset a scene loaded from
		// the pause panel would start frozen.
		Time.timeScale = 1;
		// Reloads the scene that is open now.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void LoadLevelss(int numb)
	{
		Time.timeScale = 1;
		Application.LoadLevel (numb);
	}

	
	public void PauseButtonClick(GameObject Obj)
	{
		Obj.SetActive (true);
		Time.timeScale = 0;
	}
	public void Resume(GameObject Obj)
	{
		Obj.SetActive (false);
		Time.timeScale = 1;
	}
}
