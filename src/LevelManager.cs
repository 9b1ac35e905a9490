using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Fails the level the way GameTime and HealthManager do: the game-over scene reads "failed".
    /// </summary>
    public void levelFailed(GameObject failedBy)
    {
        Debug.Log("Level failed by: " + failedBy.name);
        PlayerPrefs.SetString("GameOver", "failed");
        PlayerPrefs.Save();
        Application.LoadLevel("GameOver");
    }
}
