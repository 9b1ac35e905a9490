using UnityEngine;

public class ClampTest : MonoBehaviour
{
    /// <summary>
    /// Stored only; nothing in this class reads clampVal.
    /// </summary>
    public float clampVal = 10.0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
