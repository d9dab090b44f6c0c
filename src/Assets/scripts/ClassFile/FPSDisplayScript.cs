/*
 * Counts frames over roughly one-second spans of level time and draws the last span's count as a
 * label near the top-right corner of the screen.
 */
using UnityEngine;

public class FPSDisplayScript : MonoBehaviour
{
    private float timeA;
    public int fps = 0;
    public int lastFPS = 0;
    public GUIStyle textStyle;

    // Use this for initialization
    void Start()
    {
        timeA = Time.timeSinceLevelLoad;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad - timeA <= 1)
        {
            fps++;
        }
        else
        {
            // Adds one because the frame that crosses the one-second mark is not counted by the
            // increment branch.
            lastFPS = fps + 1;
            timeA = Time.timeSinceLevelLoad;
            fps = 0;
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(Screen.width - 150, 5, 30, 30), "" + lastFPS, textStyle);
    }
}
