using UnityEngine;
using UnityEngine.UI;

public class btns : MonoBehaviour {
	
	public GameObject obj1;
	int count = 3;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (count == 0) {
			obj1.SetActive(false);
		
		}

	}

	public void nine(GameObject obj)
	{
			// Each call counts one press; the third hides obj1 on next Update.
			count = count - 1;
			obj.SetActive(false);

	}

	public void textcolor(Text obj)
	{
		obj.color = Color.blue;
	}


}
