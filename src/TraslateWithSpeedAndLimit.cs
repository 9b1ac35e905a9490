/*
 * Moves a target transform each physics step along a direction in its local axes while translation
 * is switched on. It keeps the target's local y between the lower and upper limits. Other scripts
 * steer it through the write-only properties.
 */
using UnityEngine;

public class TraslateWithSpeedAndLimit : MonoBehaviour {

	[SerializeField]
	private bool _translate;
	/// <summary>
	/// The _objec transform to translate.
	/// </summary>
	[SerializeField]
	private Transform _objectTransforToTranslate;
	/// <summary>
	/// The _translate limit upper.
	/// </summary>
	[SerializeField]
	private float	_translateLimitUpper;
	[SerializeField]
	private float	_translateLimitLower;
	[SerializeField]
	private float	_translateSpeed=1f;
	[SerializeField]
	private Vector3 _translationDirection = Vector3.forward;
	public bool translate {set{ _translate = value;}}
	public float speed {set{ _translateSpeed = value;}}
	public Transform ObjectTransform { set { _objectTransforToTranslate = value;}}
	public Vector3 TranslationDirection { set { _translationDirection = value;}}


	void Start () {
	
	}
	
	void FixedUpdate () {
		if (_translate) TranslateBySpeed ();
	}

	void TranslateBySpeed(){
	
		if (InLimits())
			_objectTransforToTranslate.Translate (_translationDirection * _translateSpeed * Time.deltaTime);

	}

	bool InLimits(){
		// Clamps before each move, so one step can carry y past a limit until the next step pulls
		// it back, for example with an upper limit of 5, a y of 5.02 becomes 5.
		_objectTransforToTranslate.localPosition = new Vector3 (_objectTransforToTranslate.localPosition.x , Mathf.Clamp(_objectTransforToTranslate.localPosition.y,_translateLimitLower,_translateLimitUpper) , _objectTransforToTranslate.localPosition.z);

		return true;

    }
}
