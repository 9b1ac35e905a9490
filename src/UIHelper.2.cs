/*
 * Button handlers for quitting, toggling objects, opening store links from ZSettings and loading
 * scenes.
 */
using UnityEngine;
using Z;
using UnityEngine.SceneManagement;


public class UIHelper : MonoBehaviour {

	public UIHelper(){
		
	}

	public void Exit_Game()
	{
		Application.Quit();
	}
		
	public void SetObjectActive(GameObject objectToBeActivated) {
			Debug.Log("Activating GameObject: " + objectToBeActivated.name);
			objectToBeActivated.SetActive(true);
	}

	public void setActiveFalse(GameObject objectToBeDeActivated) {
		objectToBeDeActivated.SetActive(false);
	}

	public void RateUs()
	{
		Application.OpenURL(ZSettings.Instance.GetRateUsLink());
	}
	 
	public void MoreApps()
	{
		Application.OpenURL(ZSettings.Instance.GetMoreAppsLink());
	}

	
	/// <summary>
	/// Stores the chosen index under GameConstants.keyForLevel, which successScript later advances,
	/// then loads the scene with that same build index.
	/// </summary>
	public void SelectLevel(int index)
	{
		PlayerPrefs.SetInt (GameConstants.keyForLevel, index);
		PlayerPrefs.Save();
		Application.LoadLevel (index);
	}
	
	public void OpenUrl(string url){
		Application.OpenURL(url); 
	}
	
	
	/// <summary>
	/// Loads by build index, and the overload below loads by scene name; neither touches the stored
	/// level.
	/// </summary>
	public void loadLevel(int levelNumber){
		Application.LoadLevel(levelNumber);

	}

	public void loadLevel(string levelName){
		Application.LoadLevel(levelName);
	}

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
