using UnityEngine;

public class WaterTrigger : MonoBehaviour
{
    public LevelManager lvlMgr;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("WaterTrigger tag:" + other.tag);
        // Only colliders tagged Player fail the level; this water object is passed along.
        if(other.tag == "Player")
        {
            lvlMgr.levelFailed(gameObject);
        }
        
    }
}
