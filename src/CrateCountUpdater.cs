using UnityEngine;

public class CrateCountUpdater : MonoBehaviour {
    
    public CheckDropedBoxes droppedBoxes;

    private int totalBoxes;

    private string updateText = "x";
    // Use this for initialization
    void Start () {
        // The total is fixed at start, so crates added to boxes later are not counted.
        totalBoxes = droppedBoxes.boxes.Length;
	}
	
	// Update is called once per frame
	void Update () {
        // Shows the crates still on board, e.g. 5 crates with 2 dropped reads x3. A TextMesh must
        // be on this object.
        updateText = "x" + (totalBoxes - droppedBoxes.boxesDropped);
        gameObject.GetComponent<TextMesh>().text = updateText;
    }
    
}
