using UnityEngine;

/// <summary>
/// An area to clear of ice. NumberOFBlockToRemove counts the blocks removed so far.
/// </summary>
public class RemoveIceObjective : LevelObject
{
    public int TotalBlocks;
    public int NumberOFBlockToRemove;
    public string nextAreaName;
    public GameObject next;

    // A block is removed when an Ice collider leaves this area.
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Ice")
        {
            NumberOFBlockToRemove++;
            TriggerObjective();
            if (NumberOFBlockToRemove == TotalBlocks)
            {
                CompleteObjective();
            }
        }
    }
}
