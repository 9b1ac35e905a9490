/*
 * Raises TouchDown_Click_Event with its own GameObject when a pointer presses it, skipping the
 * call when nothing is subscribed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DialogButton : MonoBehaviour, IPointerDownHandler
{
    public event System.Action<GameObject> TouchDown_Click_Event;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (TouchDown_Click_Event != null)
        {
            TouchDown_Click_Event(gameObject);
        }
    }
}
