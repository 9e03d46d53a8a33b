/*
 * Draws a w-by-h button centered on the screen on each GUI pass, and dispatches a "click" event
 * carrying "hello" when it is pressed.
 */
using UnityEngine;

public class Button : EventDispatcher {

    public float w = 150f;
    public float h = 50f;

    public static Button instance = null;

    void Awake()
    {
        instance = this;
    }

    void OnGUI()
    {
        Rect r = new Rect((Screen.width - w) / 2f, (Screen.height - h) / 2f, w, h);

        if (GUI.Button(r, "click me"))
        {
	    dispatch("click", "hello");
        }
    }
}
