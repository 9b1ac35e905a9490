/*
 * Reveals ObjText in _text one character every 0.05 seconds from Start, then deactivates its own
 * GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ObejctivetText : MonoBehaviour
{
    public Text _text;
    public string ObjText;
    private string str;
    public GameObject[] levelssel;
    private void Start()
    {
        StartCoroutine(AnimateText(ObjText));
    }

    IEnumerator AnimateText(string strComplete)
    {
        int i = 0;

        str = string.Empty;
        while (i < strComplete.Length)
        {
            str += strComplete[i++];
            _text.text = str;
            yield return new WaitForSeconds(0.05f);
        }
        // The loop always ends with i equal to the length, so an empty string deactivates at once.
        if (i == strComplete.Length)
        {
            gameObject.SetActive(false);
        }
    }
}
