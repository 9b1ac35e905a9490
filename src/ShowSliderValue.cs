/*
 * Turns a 0 to 1 value into a whole-percent label on the attached Text, for example 0.456 becomes
 * "46%".
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour 
{

	public void UpdateLabel(float value)
	{
		Text textComponent = GetComponent<Text>();
		if (textComponent != null)
		{
			textComponent.text = Mathf.RoundToInt(value * 100) + "%";
		}
	}
}
