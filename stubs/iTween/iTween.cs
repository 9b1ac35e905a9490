// Stand-in for the iTween package: the full-screen camera fade that the scripts call.
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    static GameObject cameraFade;
    float amount;
    float time;
    float elapsed;

    // Makes the fade object once: a UI Image whose colour alpha is the fade's opacity.
    public static GameObject CameraFadeAdd()
    {
        if (!cameraFade)
        {
            cameraFade = new GameObject("iTween Camera Fade");
            cameraFade.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        }
        return cameraFade;
    }

    // Sets the opacity to amount and brings it down to 0 over time seconds.
    public static void CameraFadeFrom(float amount, float time)
    {
        iTween tween = cameraFade.GetComponent<iTween>();
        if (!tween)
        {
            tween = cameraFade.AddComponent<iTween>();
        }
        tween.amount = amount;
        tween.time = time;
        tween.elapsed = 0f;
        tween.SetOpacity(amount);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        SetOpacity(amount * (1f - Mathf.Clamp(elapsed / time, 0f, 1f)));
    }

    void SetOpacity(float alpha)
    {
        Image image = GetComponent<Image>();
        Color color = image.color;
        color.a = alpha;
        image.color = color;
    }
}
