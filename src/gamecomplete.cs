using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class gamecomplete : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Five seconds after start, records a completed level and loads the results scene.
        StartCoroutine(_EnableAfterCheck(5.0f));    
    }
    IEnumerator _EnableAfterCheck(float time)
    {
        yield return new WaitForSeconds(time);
        // This string must match exactly what GameOver.Start compares against.
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        PlayerPrefs.Save();
        Application.LoadLevel("GameOver");
    }   
    // Update is called once per frame
    void Update()
    {
        
    }
}
