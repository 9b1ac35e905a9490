using UnityEngine;
using UnityEngine.UI;

public class SteerSliderHandler : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Slider callback hook; the body does nothing with the slider.
    /// </summary>
    public void OnValueChange(Slider slider)
    {
    }
}
