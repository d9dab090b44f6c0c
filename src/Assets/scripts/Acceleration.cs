/*
 * Gives this object's rigidbody three kinds of forward speed boost and switches between camera
 * modes. Setting can_do_accelerate starts a timed boost: Update opens a five-second window in
 * which can_Accelerate is true. Setting can__start_danqi_Accelerate or can__drift_danqi_Accelerate
 * starts a short boost: Update latches it with a do-once flag and a coroutine that clears the flag
 * later. FixedUpdate applies a VelocityChange force on every physics step while any of these flags
 * is set. All three boosts share emit_obj, so whichever boost ends hides it. The camera modes use
 * the main camera that Start finds by tag, and its SmoothFollow component.
 */
using UnityEngine;
using System.Collections;

public class Acceleration : MonoBehaviour {

	public int air_num=3;
	public int air_num_limit=3;
	public float accelerate_Value=7.0F;
	public int progress;
	private float time_Acceleration=5.0F;
	public GameObject emit_obj;
	public GameObject toggle_Camera;
	public GameObject mainCamera;
	private SmoothFollow smooth_follow;
	public bool can_do_accelerate;
	private float temp_time_accleration;
	private bool start_Accelerat_Time;
	public bool is_counting_time;
	private bool can_Accelerate;
	public bool can__start_danqi_Accelerate;
	private bool do_once_start_danqi_01;
	public bool can__drift_danqi_Accelerate;
	private bool do_once_drift_danqi_01;
	/// <summary>
	/// Returns the timed boost to idle and hides emit_obj. The start and drift boost flags are not
	/// touched.
	/// </summary>
	public void reset_parameter(){
		progress=0;
		air_num=0;
		can_do_accelerate=false; 
		temp_time_accleration=0;
		start_Accelerat_Time=false;
		is_counting_time=false;
		can_Accelerate=false;
		emit_obj.SetActiveRecursively(false);
	}
	/// <summary>
	/// Sets the per-step VelocityChange amount used by the timed boost to 20, replacing the initial
	/// 7.
	/// </summary>
	public void decide_accelerate_Value_from_Info(int modify_LV){
		accelerate_Value=20;
	}
	// Use this for initialization
	void Start () {
		// smooth_follow is read from mainCamera, so the camera must be found first. The scene
		// needs an object tagged MainCamera that has a SmoothFollow component.
		mainCamera=GameObject.FindWithTag("MainCamera");
		smooth_follow=mainCamera.GetComponent<SmoothFollow>();
		decide_accelerate_Value_from_Info(5);
		progress=0;
		
		emit_obj.SetActiveRecursively(false);	
		toggle_Camera.SetActiveRecursively(false);
	}
	/// <summary>
	/// Shows or hides toggle_Camera and keeps its AudioListener in the same state.
	/// </summary>
	public void toggle_Camera_contrl(bool is_Active){
		if(!is_Active){
			toggle_Camera.SetActiveRecursively(false);
			toggle_Camera.GetComponent<AudioListener>().enabled=false;
		}else{
			toggle_Camera.SetActiveRecursively(true);
			toggle_Camera.GetComponent<AudioListener>().enabled=true;
		}
	}
	/// <summary>
	/// Only changes the listener while toggle_Camera itself is active.
	/// </summary>
	public void disable_AudioListener_of_toggle_Camera(){
		if(toggle_Camera.activeSelf){
			toggle_Camera.GetComponent<AudioListener>().enabled=false;
		}
	}
	/// <summary>
	/// Mode 1 is a far chase view (distance 4, height 2) and mode 2 is a close view (2.9, 0.9),
	/// both through the main camera. Mode 3 hides the main camera and shows toggle_Camera. Each
	/// mode records its number in Car_btn_contrl.camera_type, and any other value changes nothing.
	/// </summary>
	public void toggle_Camera_from_type(int current_type){
		switch(current_type){
		case 1:
			if(toggle_Camera){
				toggle_Camera.SetActiveRecursively(false);

			}
			mainCamera.SetActive(true);
			smooth_follow.distance=4F;
			smooth_follow.height=2F;
			Car_btn_contrl.camera_type=1;
			break;
		case 2:
			mainCamera.SetActive(true);
			smooth_follow.distance=2.9F;
			smooth_follow.height=0.9F;
			Car_btn_contrl.camera_type=2;
			break;
		case 3:
			mainCamera.SetActive(false);
			toggle_Camera.SetActiveRecursively(true);
			Car_btn_contrl.camera_type=3;

			break;
		}
		
		
	}
	void Update () {

		// The do-once flag stops a flag that stays set from starting a new coroutine every frame.
		// The coroutine clears both flags after 1.8 s.
		if(can__start_danqi_Accelerate&&!do_once_start_danqi_01){
			emit_obj.SetActiveRecursively(true);			
			do_once_start_danqi_01=true;
			StartCoroutine(contrl_can__start_danqi_Accelerate());
			
		}
		if(can__drift_danqi_Accelerate&&!do_once_drift_danqi_01){
			emit_obj.SetActiveRecursively(true);			
			do_once_drift_danqi_01=true;
			StartCoroutine(contrl_can__drift_danqi_Accelerate());
			
		}
		
		
		// On its first counted frame the timed boost records its start time and turns on
		// can_Accelerate. It ends once more than time_Acceleration has passed: a boost started at
		// Time.time 10 runs until just after 15.
		if(is_counting_time){
			if(start_Accelerat_Time){
				
				emit_obj.SetActiveRecursively(true);
				
				temp_time_accleration=Time.time;
				start_Accelerat_Time=false;
				can_Accelerate=true;
				
			}
			if(Time.time-temp_time_accleration>time_Acceleration){
				can_Accelerate=false;
				is_counting_time=false;
				emit_obj.SetActiveRecursively(false);
			}
		}
		// This block runs after the countdown block, so the countdown begins on the next frame.
		// Setting can_do_accelerate while a boost is running restarts the five-second window.
		if(can_do_accelerate){
			
			can_do_accelerate=false;
			is_counting_time=true;
			start_Accelerat_Time=true;
		}
	}
	/// <summary>
	/// VelocityChange adds straight to velocity and ignores mass. It is applied on each physics
	/// step while a flag is set, so the total gain depends on the physics step rate.
	/// </summary>
	void FixedUpdate(){
		if(can_Accelerate)
		{
		rigidbody.AddRelativeForce (Vector3.forward *accelerate_Value, ForceMode.VelocityChange);
		}
		if(can__start_danqi_Accelerate){
			rigidbody.AddRelativeForce (Vector3.forward *45, ForceMode.VelocityChange);
		}
		// The drift boost tapers with speed. It adds 60 per step below speed 30, 40 from 30 to 40,
		// 20 from 40 to 50, and 5 at 50 or above. If the start boost is also set, both forces add
		// up.
		if(can__drift_danqi_Accelerate){
		if(rigidbody.velocity.magnitude<30){
			rigidbody.AddRelativeForce (Vector3.forward *60, ForceMode.VelocityChange);
		}else if(rigidbody.velocity.magnitude>=30&&rigidbody.velocity.magnitude<40){
			rigidbody.AddRelativeForce (Vector3.forward *40, ForceMode.VelocityChange);
		}else if(rigidbody.velocity.magnitude>=40&&rigidbody.velocity.magnitude<50){
			rigidbody.AddRelativeForce (Vector3.forward *20, ForceMode.VelocityChange);
		}else{
			rigidbody.AddRelativeForce (Vector3.forward *5, ForceMode.VelocityChange);
		}
		
		}
			
	}
	IEnumerator contrl_can__start_danqi_Accelerate(){
		yield return new WaitForSeconds(1.8f);
		can__start_danqi_Accelerate=false;	
		do_once_start_danqi_01=false;
		emit_obj.SetActiveRecursively(false);
		
	}
	/// <summary>
	/// The drift force runs for 0.15 s, but the do-once flag stays set for 0.45 s in total. No new
	/// drift boost can start before then, and emit_obj stays visible until then.
	/// </summary>
	IEnumerator contrl_can__drift_danqi_Accelerate(){
		yield return new WaitForSeconds(0.15f);
		can__drift_danqi_Accelerate=false;	
		yield return new WaitForSeconds(0.3f);
		
		do_once_drift_danqi_01=false;		
		emit_obj.SetActiveRecursively(false);
		
	}
}
