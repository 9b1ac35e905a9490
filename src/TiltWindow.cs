/*
 * Tilts this object toward the mouse pointer, relative to the rotation it had at Start.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour
{
	Transform mTrans;
	Quaternion mStart;
	public Vector2 range = new Vector2(5f, 3f);
	Vector2 mRot = Vector2.zero;


	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}


	void Update ()
	{
		
		Vector3 pos = Input.mousePosition;
		
		float halfWidth = Screen.width * 0.5f;
		float halfHeight = Screen.height * 0.5f;
		
		// Pointer offset from the screen centre, clamped to -1..1. At the right edge x is 1, which
		// settles at a yaw of range.x, 5 degrees by default.
		float x = Mathf.Clamp ((pos.x - halfWidth) / halfWidth, -1f, 1f);
		float y = Mathf.Clamp ((pos.y - halfHeight) / halfHeight, -1f, 1f);
		mRot = Vector2.Lerp (mRot, new Vector2 (x, y), Time.deltaTime * 5f);
		mTrans.localRotation = mStart * Quaternion.Euler (-mRot.y * range.y, mRot.x * range.x, 0f);

	}
}
