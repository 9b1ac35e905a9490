using UnityEngine;

public class DisableObjects : MonoBehaviour {

    //the object whose renderers are switched off
    public GameObject theObject;

    //an array of renderers
    private Renderer[] renderers;

    /// <summary>
    /// Renderers are collected once at start, including theObject's own, so children added later
    /// are not affected.
    /// </summary>
    void Start() {
            
    //get all of the child renderers

        Component[] components = theObject.transform.GetComponentsInChildren(typeof(Renderer));
        renderers = new Renderer[components.Length];

        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i] = components[i] as Renderer;
        }

        if (renderers == null) renderers = new Renderer[0];
    }

    //when objects enter our trigger volume
    void OnTriggerEnter() {

        //automatically turn off the renderer
        foreach (Renderer curRenderer in renderers)
        {
            // Any collider entering hides them and any collider leaving shows them again.
            // Overlapping colliders are not counted, so the first exit shows them while others are
            // still inside.
            curRenderer.enabled = false;
        }
    }

    //when they leave
    void OnTriggerExit() {

        //automatically turn on the renderer
        foreach (Renderer curRenderer in renderers)
        {
            curRenderer.enabled = true;
        }
    }

}
