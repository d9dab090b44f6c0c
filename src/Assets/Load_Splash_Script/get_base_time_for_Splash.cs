/*
 * Blinks the touch-to-continue object every time_interval seconds, timed by real time so a changed
 * time scale does not affect it.
 */
using UnityEngine;

public class get_base_time_for_Splash : MonoBehaviour {

	float last_timepoint;
	float timeNow;
	public float time_interval=0.5f;
	bool  is_Show_first_Picture=true;
	public int use_type=1;
	public GameObject touchScreen_continue;

	// Use this for initialization
	void Start () {
		last_timepoint = Time.realtimeSinceStartup;

		touchScreen_continue.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		switch (use_type) {
			case 1:
				timeNow=Time.realtimeSinceStartup;
				if(timeNow>last_timepoint+time_interval){
					last_timepoint=timeNow;
					is_Show_first_Picture=!is_Show_first_Picture;
					auto_toggle_animation(is_Show_first_Picture);
				}
				break;
			case 2:
				timeNow=Time.realtimeSinceStartup;
				if(timeNow>last_timepoint+time_interval){
					last_timepoint=timeNow;
					is_Show_first_Picture=!is_Show_first_Picture;
					auto_toggle_animation(is_Show_first_Picture);
				}
				break;
		}
	}

	void auto_toggle_animation(bool is_show_first_Picture){


		// A destroyed object compares equal to null in Unity, so blinking stops once it is
		// destroyed.
		if (touchScreen_continue == null) {
			return;
		}

		// With 0.5 s, the object starts shown, stays shown at 0.5 s, hides at 1.0 s, then
		// alternates every 0.5 s.
		if (!is_show_first_Picture) {
			touchScreen_continue.SetActive(true);

		} else {
			touchScreen_continue.SetActive(false);

		}

	}







}
