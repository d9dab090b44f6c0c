/*
 * Relays on-screen driving buttons to the NewDriving_net component of one car, and runs a timed
 * window in which a forward press sets can_have_start_danqi. Update polls a static trigger flag;
 * when it is set, the flag is cleared and coroutines open the window and later clear
 * check_show_start_danqi. Camera switching is rate-limited by a coroutine that re-enables it after
 * 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class Car_btn_contrl : MonoBehaviour {

	private NewDriving_net newDriving;
	public GameObject local_Car;
	public GameObject ShowProgress_01;
	public GameObject ShowProgress_02;
	public GameObject ShowProgress_03;
	public GameObject ShowProgress_04;
	public GameObject ShowProgress_05;
	public GameObject ShowProgress_06;
	public GameObject ShowProgress_07;
	public static int camera_type = 1;
	public static bool is_can_show_start_danqi;
	public static bool check_show_start_danqi;
	private bool start_record_touchPoint_time;
	public static bool can_have_start_danqi = false;
	private bool can_toggle_camera = true;
	public GameObject plane_for_reposition;

	/// <summary>
	/// Sets both the car and its cached NewDriving_net, which every handler that uses newDriving
	/// needs first; Start does this with the car assigned on the object.
	/// </summary>
	public void assign_NewDriving_of_local_Car( GameObject Car ) {
		local_Car = Car;
		newDriving = Car.GetComponent<NewDriving_net>();
	}

	void Start () {
		assign_NewDriving_of_local_Car(local_Car);
	}

	void Update () {
		check_show_start_danqi_period_01();
	}

	IEnumerator show_start_danqi() {
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
		yield return new WaitForSeconds(.1f);
	}

	IEnumerator show_start_danqi_Record_touchPoint_time01() {
		yield return new WaitForSeconds(.7f);
		start_record_touchPoint_time = true;

		yield return new WaitForSeconds(.5f);
		start_record_touchPoint_time = false;
	}

	IEnumerator end_show_start_danqi() {
		yield return new WaitForSeconds(1.7f);
		check_show_start_danqi = false;
	}

	/// <summary>
	/// Clearing the flag before starting the coroutines means one trigger starts them only once.
	/// Timeline from the trigger: the window opens at 0.7 s, closes at 1.2 s, and
	/// check_show_start_danqi clears at 1.7 s.
	/// </summary>
	void check_show_start_danqi_period_01() {
		if( is_can_show_start_danqi ) {
			is_can_show_start_danqi = false;
			StartCoroutine(show_start_danqi());
			StartCoroutine(show_start_danqi_Record_touchPoint_time01());
			StartCoroutine(end_show_start_danqi());
		}
	}

	void btn_forward_onPress() {
		// Only a press inside that window sets the flag, and nothing here sets it back to false.
		if(start_record_touchPoint_time) {
			can_have_start_danqi = true;
		}
		NewDriving_net.is_can_motor = true;
		newDriving.ButtonPress_throttle_forward();
	}
	
	void btn_forward_onRelease() {
		newDriving.ButtonRelease_throttle_forward();
	}

	void btn_forward_onClick() {
		newDriving.Button_click_throttle_Forward();
	}

	void btn_backward_onPress() {
		NewDriving_net.is_can_motor = true;
		newDriving.ButtonPress_throttle_back();
	}
	
	void btn_backward_onRelease() {
		newDriving.ButtonRelease_throttle_forward();
	}

	void btn_danqi_onClick() {
		newDriving.Button_accel();
	}

	void btn_reposition_onClick() {
		newDriving.Button_Reborn();
	}

	void btn_drift_onPress() {
		newDriving.ButtonPress_brake();
	}

	void btn_drift_onRelease() {
		newDriving.ButtonRelease_brake();
	}

	/// <summary>
	/// Clicks within 0.3 s of an accepted click are ignored. Types cycle 1, 2, 3: from 3 the
	/// increment gives 4, which wraps to 1.
	/// </summary>
	void btn_toggleCamera_onClick() {
		if(!can_toggle_camera) {
			return;
		}
		can_toggle_camera = false;
		StartCoroutine(reset_can_toggle_camera());
		camera_type++;
		if(camera_type == 4) {
			camera_type = 1;
		}
		local_Car.GetComponent<Acceleration>().toggle_Camera_from_type(camera_type);
	}

	IEnumerator reset_can_toggle_camera() {
		yield return new WaitForSeconds(.3f);
		can_toggle_camera = true;
	}

	void OnGUI() {
		// Each click flips the plane's active state.
		if(GUI.Button(new Rect(20,20,80,60),"toggle_plane")){
			if(plane_for_reposition.activeSelf) {
				plane_for_reposition.SetActive(false);
			}
			else {
				plane_for_reposition.SetActive(true);
			}
		}
	}
}
