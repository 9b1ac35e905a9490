/*
 * Controls a vehicle's moving parts: each entry in objects plays its legacy Animation clip at a
 * speed set by AnimateArms. Start sets every clip's speed to zero, so nothing moves at first.
 */
using UnityEngine;

public class TruckAnimator : MonoBehaviour {

	public Transform[] objects;
	public float horizRotate;
	// Use this for initialization
	void Start () {
	
		for(int i = 0; i < objects.Length; i++){
			objects[i].GetComponent<Animation>()[objects[i].GetComponent<Animation>().clip.name].speed = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void AnimateArms(int index, float speed)
	{
		// Index 2 on objects named "digerCrane 1" or "lifterCraneClone" is rotated directly
		// instead of animated. The lifter turns at a sixth of speed, so speed 3 adds 0.5 degrees,
		// clamped to 50..144.
		if (index == 2 && gameObject.name == "digerCrane 1"){
            horizRotate += speed;
			horizRotate = Mathf.Clamp(horizRotate, -55, 55);
			objects[index].transform.localRotation = Quaternion.Euler(0f,horizRotate,0f);
		}else if(index == 2 && gameObject.name == "lifterCraneClone"){
			horizRotate += speed/6;
			horizRotate = Mathf.Clamp(horizRotate, 50, 144);
			objects[index].transform.localRotation = Quaternion.Euler(horizRotate, 95,86);
		}
		else{
			objects[index].GetComponent<Animation>()[objects[index].GetComponent<Animation>().clip.name].time = Mathf.Clamp(objects[index].GetComponent<Animation>()[objects[index].GetComponent<Animation>().clip.name].time,0,1);
			objects[index].GetComponent<Animation>()[objects[index].GetComponent<Animation>().clip.name].speed = speed;
		}
	}


	public void OnAnimationCompleteEvent()
	{

	}
}
