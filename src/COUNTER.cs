using UnityEngine;

public class COUNTER : MonoBehaviour
{
    public int count;
    // Start is called before the first frame update
    void Start()
    {
        // Count restarts at zero on Start, overriding any value set in the Inspector.
        count = 0;
    }
}
