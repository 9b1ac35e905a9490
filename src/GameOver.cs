/*
 * Drives the end-of-level screen from the PlayerPrefs string "GameOver". On start, "LevelComplete"
 * shows the completion panel and unlocks the next level when the finished level was the highest
 * unlocked one, while "failed" shows the failure panel. Both button handlers show the loading
 * panel and load a scene by build index, chosen from the stored level number; _Next first
 * increments that number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public GameObject LevelComp;
    public GameObject _GameOver;
    public GameObject Next;
    public GameObject Loading;
    public GameObject Restart;
    void Start()
    {
        _GameOver.SetActive(false);
        LevelComp.SetActive(false);

        if (PlayerPrefs.GetString("GameOver") == "LevelComplete")
        {
            LevelComp.SetActive(true);
            Next.SetActive(true);
            int CurrentUnlocked = PlayerPrefs.GetInt("UnlockedLevelNo");
            // Replaying an earlier level, such as level 2 with 5 unlocked, leaves the unlocked
            // count unchanged.
            if (CurrentUnlocked == PlayerPrefs.GetInt("LevelNo"))
            {
                CurrentUnlocked++;
                PlayerPrefs.SetInt("UnlockedLevelNo", CurrentUnlocked);
                PlayerPrefs.Save();
            }
        }

        if (PlayerPrefs.GetString("GameOver") == "failed")
        {
            _GameOver.SetActive(true);
        }

    }
    public void _Next()
    {
        int currentLevelNo = PlayerPrefs.GetInt("LevelNo");
        currentLevelNo++;
        PlayerPrefs.SetInt("LevelNo", currentLevelNo);
        PlayerPrefs.Save();

        Loading.SetActive(true);
        int levelNo = PlayerPrefs.GetInt("LevelNo");

        // Level numbers map to build indices: 1 and 7 to 1, 2 and 9 to 6, 3 and 8 to 3, 4 to 4,
        // and 5 and 6 to 2. Any other number loads nothing, and the loading panel stays shown.
        if (levelNo == 1 || levelNo == 7) 
        {
            Application.LoadLevel(1);
        }
        else if (levelNo == 2 || levelNo == 9)
        {
            Application.LoadLevel(6);
        }

        else if (levelNo == 3 || levelNo == 8)
        {
            Application.LoadLevel(3);
        }

        else if (levelNo == 4)
        {
            Application.LoadLevel(4);
        }

        else if (levelNo == 5)
        {
            Application.LoadLevel(2);
        }
        else if (levelNo == 6)
        {
            Application.LoadLevel(2);
        }
    }
    public void _Restart() 
    {
        Loading.SetActive(true);
        // Same mapping as _Next but without incrementing, so the current level reloads.
        int levelNo = PlayerPrefs.GetInt("LevelNo");

        if (levelNo == 1 || levelNo == 7)
        {
            Application.LoadLevel(1);
        }
        else if (levelNo == 2 || levelNo == 9)
        {
            Application.LoadLevel(6);
        }

        else if (levelNo == 3 || levelNo == 8)
        {
            Application.LoadLevel(3);
        }

        else if (levelNo == 4)
        {
            Application.LoadLevel(4);
        }

        else if (levelNo == 5)
        {
            Application.LoadLevel(2);
        }
        else if (levelNo == 6)
        {
            Application.LoadLevel(2);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
