using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeColor : MonoBehaviour, IPointerClickHandler
{
    void OnEnable()
    {
    }

    public void SetRed(float value)
    {
        OnValueChanged(value, 0);
    }

    public void SetGreen(float value)
    {
        OnValueChanged(value, 1);
    }
    public void SetBlue(float value)
    {
        OnValueChanged(value, 2);
    }
    /// <summary>
    /// channel is 0, 1 or 2 for red, green or blue, matching the Color indexer. A renderer takes
    /// priority over a light, and with neither the colour goes nowhere.
    /// </summary>
    public void OnValueChanged(float value, int channel)
    {
        Color color = Color.white;

        //If the Ground has a Render attached then set the colour of the attaced material in the renderer
        //(ATTENTION): note that material.color will return a different object(so an instance) which can be changed
        if (GetComponent<Renderer>() != null)
        {
            color = GetComponent<Renderer>().material.color;
        }
        //If the Ground object has a Light component attached then set the color of that light instead.
        else if (GetComponent<Light>() != null)
        {
            color = GetComponent<Light>().color;
        }
        
        // value is written without clamping, and a channel outside 0 to 3 throws from the Color
        // indexer.
        color[channel] = value;
        if (GetComponent<Renderer>() != null)
        {
            GetComponent<Renderer>().material.color = color;
        }
        else if (GetComponent<Light>() != null)
        {
            GetComponent<Light>().color = color;
        }
    }  

/// <summary>
/// Alpha stays at 1 so the random colour is opaque.
/// </summary>
public void OnPointerClick(PointerEventData data)
    {
        // Click handler is needed so UnityEngine.UI can process Pointer data
        //change the color of the material, or else of the light, to a random one
        if (GetComponent<Renderer>() != null)
            GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value, 1f);
        else if (GetComponent<Light>() != null)
            GetComponent<Light>().color = new Color(Random.value, Random.value, Random.value, 1f);
    }

}
