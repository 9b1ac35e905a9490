using UnityEngine;
using System.Collections;

/// <summary>
/// Switches the four groups when this component is enabled or disabled. Null entries are skipped,
/// but each array itself must be assigned, since its Length is read.
/// </summary>
public class enabledisableonenabledisable : MonoBehaviour
{
	
	public GameObject[] EnableOnEnable;
	public GameObject[] DisableOnEnable;
	public GameObject[] EnableOnDisable;
	public GameObject[] DisableOnDisable;
	
	/// <summary>
	/// Delay in seconds, shared by both delayed switches and used only when the matching flag is
	/// set.
	/// </summary>
	public float _time;
	public bool EnableAfterDelay = false;
	public bool DisableAfterDelay = false;
	
	public bool _CameraFadeInOut=false;
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable ()
	{
		if(EnableAfterDelay)
		{
			// If the GameObject is deactivated before the delay ends, Unity stops this coroutine
			// and the switch never happens.
			StartCoroutine(_EnableAfterCheck (_time));
		}
		else
		{
			EnableGameObject();
		}
		if(_CameraFadeInOut)
		{
			StartCoroutine(FadeIn(_time));
		}	
	}
	
	/// <summary>
	/// Enables run before disables, so an object in both lists ends inactive.
	/// </summary>
	void EnableGameObject()
	{
		// looping the Array EnableOnEnable 
		for(int i = 0; i < EnableOnEnable.Length; i++)
		{
			//Checking the Object is there in the Array or Not
			if(EnableOnEnable[i]!=null)
			{
				//Setting up active to true at runtime
				EnableOnEnable[i].SetActive(true);	
			}
		}
		// Looping the Array DisableOnEnable
		for(int i = 0; i < DisableOnEnable.Length; i++)
		{
			//Checking the Object is there in the Array or Not
			if(DisableOnEnable[i]!=null)
			{
				//Setting up active to false at runtime
				DisableOnEnable[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Disables run before enables, so an object in both lists ends active.
	/// </summary>
	void DisableGameObject()
	{
		// looping the Array DisableOnDisable 
		for(int i = 0; i < DisableOnDisable.Length; i++)
		{
			//Checking the Object is there in the Array or Not
			if(DisableOnDisable[i]!=null)
			{
				//Setting up active to false at runtime
				DisableOnDisable[i].SetActive(false);	
			}
		}
		// Looping the Array EnableOnDisaBle
		for(int i = 0; i < EnableOnDisable.Length; i++)
		{
			//Checking the Object is there in the Array or Not
			if(EnableOnDisable[i]!=null)
			{
				//Setting up active to true at runtime
				EnableOnDisable[i].SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	void OnDisable ()
	{
		
		if(DisableAfterDelay)
		{
			// Invoke, unlike a coroutine, still runs once the GameObject is inactive.
			Invoke("DisableGameObject", _time);
		}
		else
		{
			DisableGameObject();
		}
		
	}
	public void EnableSomeThing(GameObject obj)
	{
		// Unlike the arrays, obj is not null-checked.
		obj.SetActive(true);
	}
	public void DisableSomeThing(GameObject obj)
	{
		obj.SetActive(false);
	}
	IEnumerator _EnableAfterCheck(float time)
	{
		yield return new WaitForSeconds(time);
		EnableGameObject();
	}
	IEnumerator _DisableAfterCheck(float time)
	{
		yield return new WaitForSeconds(time);
		DisableGameObject();
	}
	IEnumerator FadeIn(float time)
	{
		yield return new WaitForSeconds(time);
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(1f,2);
	}
	
	void Start ()
	{
	
	}

	
}
