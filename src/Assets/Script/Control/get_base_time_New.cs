/*
 * Alternates two pairs of objects every time_interval seconds to make a two-frame blinking
 * animation. Start shows the first pair, and Update swaps the pairs whenever the interval has
 * passed.
 */
using UnityEngine;

public class get_base_time_New : MonoBehaviour
{
    private float last_timepoint;
    public float time_interval = 0.3f;
    public GameObject left_01;
    public GameObject left_02;
    public GameObject right_01;
    public GameObject right_02;

    private bool is_Show_first_Picture = true;//开始的时候，应当是显示第一幅图像。

    // Use this for initialization
    void Start() 
    {
        // realtimeSinceStartup ignores Time.timeScale, so the blink keeps running while the game
        // is paused.
        last_timepoint = Time.realtimeSinceStartup;
        left_01.SetActive(true);
        right_01.SetActive(true);
        left_02.SetActive(false);
        right_02.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        float temp_current_time = Time.realtimeSinceStartup;
        // With the default 0.3, a swap comes on the first frame more than 0.3 s after the last
        // one, so the frame rate adds small delays.
        if (temp_current_time > last_timepoint + time_interval)
        {
            last_timepoint = temp_current_time;
            // The flag is flipped before it is applied, so the first swap shows the second pair.
            is_Show_first_Picture = !is_Show_first_Picture;
            auto_toggle_animation(is_Show_first_Picture);
        }
    }

    private void auto_toggle_animation(bool is_show_first_Picture)
    { 

        if(is_show_first_Picture == true)
        {
            left_01.SetActive(true);
            right_01.SetActive(true);
            left_02.SetActive(false);
            right_02.SetActive(false);
        }
        else
        {
            left_01.SetActive(false);
            right_01.SetActive(false);
            left_02.SetActive(true);
            right_02.SetActive(true);
        }

    }
}
