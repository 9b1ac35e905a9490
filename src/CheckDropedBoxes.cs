/*
 * Each frame, counts how many boxes have fallen onto the terrain and reports a level failure once
 * all of them have.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckDropedBoxes : MonoBehaviour {

    public int boxesDropped;
    public BoxCollision[] boxes;
    public LevelManager levelManager;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        int droppedBoxes = 0;
        for(int i =0; i < boxes.Length; i++)
        {
            if(boxes[i].BoxOnVehicle == false)
            {
                droppedBoxes += 1;
            }
        }

        boxesDropped = droppedBoxes;

        // This check repeats every frame after all boxes drop, and with an empty array it fires at
        // once because 0 equals 0.
        if (boxesDropped == boxes.Length)
        {
            levelManager.levelFailed(this.gameObject);
        }
	}
}
