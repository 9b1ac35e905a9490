/*
 * Keeps a running score that AddScore raises by the given points; negative points lower it.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public int score;

    public void AddScore(int points)
    {
        score += points;
    }
}
