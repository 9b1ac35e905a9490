/*
 * Menu flow kept in PlayerPrefs: "LevelNo" holds the chosen level, "UnlockedLevelNo" the highest
 * playable one, and "Mode" the game mode. Buttons set these keys and load scenes, and several
 * loaders reset Time.timeScale to 1 first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UiHelper : MonoBehaviour
{
	public bool IsLevelLoad;
	public GameObject ExitD;
	public GameObject lockle;

	void Start()
	{
		if (IsLevelLoad) {
			Application.LoadLevel (2);
		}
		// Start writes 10 to the unlock key each time, so playLevel's lock check only blocks
		// stored levels above 10.
		PlayerPrefs.SetInt("UnlockedLevelNo", 10);

		PlayerPrefs.Save();

		if (PlayerPrefs.GetInt ("UnlockedLevelNo") == 0) {
			PlayerPrefs.SetInt("UnlockedLevelNo", 1);

			PlayerPrefs.Save();
		}
		Debug.Log (" UnlockedLevelNo   " + PlayerPrefs.GetInt ("UnlockedLevelNo"));
	}

	public void Level_Load(int numb)
	{
		Time.timeScale = 1f;
		Debug.Log ("Application");
		Application.LoadLevel (numb);

	}

	public void FreeMode(int numb)
	{
		
		Time.timeScale = 1f;
		PlayerPrefs.SetString("Mode","FreeMode");

		PlayerPrefs.Save();

		Application.LoadLevel (numb);
	}

	public void CarrierMode(int numb)
	{
		
		Time.timeScale = 1f;
		PlayerPrefs.SetString ("Mode", "CarrierMode");

		PlayerPrefs.Save();

		Application.LoadLevel (numb);
	}

	public void playLevel(GameObject  lockle1)
	{
		
		Time.timeScale = 1f;

		// A level above the unlocked count shows the lock panel. Otherwise levels map to scenes in
		// pairs: for example 2 and 9 both load scene 6, 5 loads scene 2, and any other number
		// loads nothing.
		if (PlayerPrefs.GetInt ("UnlockedLevelNo") < PlayerPrefs.GetInt ("LevelNo")) {
			lockle.SetActive (true);
			Debug.Log ("lOCK");

		} else {
			ExitD.SetActive (true);
			int levelNo = PlayerPrefs.GetInt ("LevelNo");

			if (levelNo == 1 || levelNo == 6) {
				Application.LoadLevel (1);
			} else if (levelNo == 2 || levelNo == 9) {
				Application.LoadLevel (6);
			} else if (levelNo == 3 || levelNo == 8) {
				Application.LoadLevel (3);
			} else if (levelNo == 4 || levelNo == 7) {
				Application.LoadLevel (4);
			} else if (levelNo == 5) {
				Application.LoadLevel (2);
			}
		} 
	}

	public void nectLevel(int numb)
	{
		int levelNo = PlayerPrefs.GetInt ("LevelNo");
		// Caps the stored level at 10: 9 becomes 10, but 10 stays 10. The given scene loads either
		// way.
		if(levelNo<=9)
		{
			levelNo = levelNo + 1;
			PlayerPrefs.SetInt("LevelNo",levelNo);

			PlayerPrefs.Save();

		}


		Debug.Log ("Application");
		Application.LoadLevel (numb);
	}

	public void SetLevel(int numb)
	{
		

		PlayerPrefs.SetInt("LevelNo",numb);

		PlayerPrefs.Save();
		Debug.Log (" UnlockedLevelNo   " + PlayerPrefs.GetInt ("UnlockedLevelNo"));
	}

	public void Active(GameObject obj)
	{
		obj.SetActive (true);
	}
	public void yES()
	{
		Application.Quit ();
	}
	public void NO(GameObject obj)
	{
		obj.SetActive (false);
	}
	public void Openurl(string  obj)
	{
		Application.OpenURL (obj);
	}

	void Update()
	{
		// Escape opens the exit dialog only in scene 0.
		if(Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevel == 0 && ExitD != null)
		{
			ExitD.SetActive(true);
		}
	}
}
