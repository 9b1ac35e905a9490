using UnityEngine;

/// <summary>
/// Base of the level's objectives. The events pass the objective's GameObject.
/// </summary>
public class LevelObject : MonoBehaviour
{
    public static event System.Action<GameObject> Objective_triggered;
    public static event System.Action<GameObject> Objective_Complete;

    protected void TriggerObjective()
    {
        if (Objective_triggered != null)
        {
            Objective_triggered(gameObject);
        }
    }

    protected void CompleteObjective()
    {
        if (Objective_Complete != null)
        {
            Objective_Complete(gameObject);
        }
    }
}
