/*
 * Applies forward speed boosts to the player car's rigidbody and drives the effects that go with
 * them: the emitter object, the trail, motion blur and the camera distance gradient. Other code
 * requests a boost by setting a public flag (can_do_accelerate, or the start, drift or road flag).
 * Update turns each request into a timed state, using do_once guards and coroutines to start and
 * end it. While a flag is set, FixedUpdate adds a VelocityChange force on every physics step.
 * Start takes the boost strengths from static car-selection and upgrade data, and the class also
 * switches between the main follow camera and the toggle camera.
 */
using UnityEngine;
using System.Collections;

public class Acceleration_net : MonoBehaviour {
	
	public Transform start_DustL;
	public Transform start_DustR;
	MotionBlur motionBlur;
	
	public int progress;

	/// <summary>
	/// Starts at 9999 and is set to 0 by reset_parameter.
	/// </summary>
	public int air_num=9999;
	public int air_num_limit = 9999;
	public GameObject trail_obj;
	public GameObject emit_obj;
	
	public GameObject toggle_Camera;
	public GameObject mainCamera;
	SmoothFollow smo_follow;
	scene01_control_net scene01_control;
	
	camera_distance_gradient Camera_distance_gradient;

	/// <summary>
	/// One-frame request flag: Update clears it and arms the timed boost, whose setup block then
	/// runs on the following frame.
	/// </summary>
	public bool can_do_accelerate;
	/// <summary>
	/// Time.time at which the current timed boost began; every elapsed-time check in Update
	/// subtracts it.
	/// </summary>
	float temp_time_accleration;
	
	/// <summary>
	/// True only until the first counted frame, so the boost setup block runs once per request.
	/// </summary>
	bool start_Accelerat_Time;
	public bool is_counting_time;
	/// <summary>
	/// Read by FixedUpdate; true from the setup frame until the elapsed time passes
	/// time_Acceleration.
	/// </summary>
	bool can_Accelerate;
	
	/// <summary>
	/// Overwritten in Start from the car index; the initial 6 stays if the index is outside 1..9.
	/// </summary>
	public float Start_accelerate_Value = 6f;
	/// <summary>
	/// Velocity added on each physics step of the timed boost; the initial 5 stays if the car index
	/// or upgrade level falls outside the table.
	/// </summary>
	public float accelerate_Value = 5;
	/// <summary>
	/// Length in seconds of the timed boost; show_trail_special_effect also uses it to time the
	/// trail.
	/// </summary>
	float time_Acceleration = 5f;
	
	
	
	/// <summary>
	/// The flag makes FixedUpdate push the car, and the do_once guard stops Update from restarting
	/// the coroutine on every frame; the coroutine clears both.
	/// </summary>
	public bool can__start_danqi_Accelerate;
	bool do_once_start_danqi_01;
	
	public bool can__drift_danqi_Accelerate;
	bool do_once_drift_danqi_01;

	public bool can_danqi_Accel___from_road;	//For special_cicle trigger use
	bool do_once_danqi_Accel___from_road;		//For special_cicle trigger use
	
	/// <summary>
	/// Speed magnitude, used only to choose the drift boost bracket.
	/// </summary>
	float rigidbody_playerCar_Velocity;
	
	
	
	
	
	/// <summary>
	/// Turns on both dust emitters and schedules them off one second later; each call starts its
	/// own shutoff coroutine.
	/// </summary>
	public void open___start_dust(){
		start_DustL.particleEmitter.emit = true;	//Turn_ON Dust;
		start_DustR.particleEmitter.emit = true;
		StartCoroutine(auto_close___start_dust());
	}
	IEnumerator auto_close___start_dust(){
		yield return new WaitForSeconds(1);
		start_DustL.particleEmitter.emit = false;
		start_DustR.particleEmitter.emit = false;
	}
	
	
	
	
	
	
	/// <summary>
	/// Each caller in Update enables the blur and then calls this, so the blur ends that frame
	/// disabled with only blurAmount updated.
	/// </summary>
	void control_MotionBlur(){
		motionBlur.enabled = false;
	}
	/// <summary>
	/// Ends the timed boost, because FixedUpdate stops once can_Accelerate is false, and hides the
	/// effects; the start, drift and road flags and any running coroutines are left alone.
	/// </summary>
	public void reset_parameter(){

		progress = 0;
		air_num = 0;
		can_do_accelerate = false;
		temp_time_accleration = 0f;
		start_Accelerat_Time = false;
		is_counting_time = false;
		can_Accelerate = false;
		
		emit_obj.SetActiveRecursively(false);
		trail_obj.SetActiveRecursively(false);
		
		motionBlur.enabled = false;
	}
	
	
	/// <summary>
	/// Maps car index 1..9 to 6..14, which is the index plus 5; any other index keeps the previous
	/// value.
	/// </summary>
	void decide_Start_accelerate_Value_from_Info(int current_showCar){
		if(current_showCar == 1)
			Start_accelerate_Value = 6f;
		else if(current_showCar == 2)
			Start_accelerate_Value = 7f;
		else if(current_showCar == 3)
			Start_accelerate_Value = 8f;
		else if(current_showCar == 4)
			Start_accelerate_Value = 9f;
		else if(current_showCar == 5)
			Start_accelerate_Value = 10f;
		else if(current_showCar == 6)
			Start_accelerate_Value = 11f;
		else if(current_showCar == 7)
			Start_accelerate_Value = 12f;
		else if(current_showCar == 8)
			Start_accelerate_Value = 13f;
		else if(current_showCar == 9)
			Start_accelerate_Value = 14f;
	}
	/// <summary>
	/// The car index picks a base value and the upgrade level 0..5 adds 0.1 per step: car 3 at
	/// level 2 gives 3.8 + 0.2 = 4.0. The level is read with chooseCar03.current_showCar rather
	/// than the parameter; Start passes that same value.
	/// </summary>
	void decide_accelerate_Value_from_Info(int current_showCar){
		if(current_showCar == 1){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 3.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 3.3f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 3.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 3.5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 3.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 3.7f;
		}
		else if(current_showCar == 2){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 3.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 3.5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 3.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 3.7f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 3.8f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 3.9f;
		}
		else if(current_showCar == 3){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 3.8f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 3.9f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 4;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 4.1f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 4.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 4.3f;
		}
		else if(current_showCar == 4){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 4.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 4.3f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 4.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 4.5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 4.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 4.7f;
		}
		else if(current_showCar == 5){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 4.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 4.5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 4.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 4.7f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 4.8f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 4.9f;
		}
		else if(current_showCar == 6){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 4.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 4.7f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 4.8f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 4.9f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 5;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 5.1f;
		}
		else if(current_showCar == 7){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 4.8f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 4.9f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 5.1f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 5.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 5.3f;
		}
		else if(current_showCar == 8){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 5;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 5.1f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 5.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 5.3f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 5.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 5.5f;
		}
		else if(current_showCar == 9){
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==0)
				accelerate_Value = 5.2f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==1)
				accelerate_Value = 5.3f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==2)
				accelerate_Value = 5.4f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==3)
				accelerate_Value = 5.5f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==4)
				accelerate_Value = 5.6f;
			if(totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]==5)
				accelerate_Value = 5.7f;
		}
	}
	/// <summary>
	/// Caches components found by tag, derives both boost strengths from the selected car, and
	/// starts with the emitter, trail and toggle camera hidden.
	/// </summary>
	void Start () {
		
		motionBlur = GameObject.FindWithTag("Camera_NGUI").GetComponent<MotionBlur>();
		motionBlur.enabled = false;
		
		Camera_distance_gradient = gameObject.GetComponent<camera_distance_gradient>();
		
		scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		
		mainCamera = GameObject.FindWithTag("MainCamera");
		smo_follow = mainCamera.GetComponent<SmoothFollow>();
		
		decide_accelerate_Value_from_Info(chooseCar03.current_showCar);
		decide_Start_accelerate_Value_from_Info(chooseCar03.current_showCar);
		
		progress = 0;
		emit_obj.SetActiveRecursively(false);
		trail_obj.SetActiveRecursively(false);
		toggle_Camera.SetActiveRecursively(false);
		
		assign_skybox_material_of_toggle_Camera();
		
	}
	/// <summary>
	/// Takes the skybox material at index 1, 2 or 3 of Scene_skybox to match skybox_type; any other
	/// type leaves the toggle camera's skybox as it was.
	/// </summary>
	void assign_skybox_material_of_toggle_Camera(){
		totalALL_net total_info = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>();
		if(totalALL_net.skybox_type == 1)
			toggle_Camera.GetComponent<Skybox>().material = total_info.Scene_skybox[1];
		else if(totalALL_net.skybox_type == 2)
			toggle_Camera.GetComponent<Skybox>().material = total_info.Scene_skybox[2];
		else if(totalALL_net.skybox_type == 3)
			toggle_Camera.GetComponent<Skybox>().material = total_info.Scene_skybox[3];
	}
	
	/// <summary>
	/// Shows or hides the toggle camera together with its AudioListener.
	/// </summary>
	public void toggle_Camera_contrl(bool is_Active){
		if(is_Active == false){
			toggle_Camera.SetActiveRecursively(false);
			toggle_Camera.GetComponent<AudioListener>().enabled = false;
		}
		else{
			toggle_Camera.SetActiveRecursively(true);
			toggle_Camera.GetComponent<AudioListener>().enabled = true;
		}
	}
	/// <summary>
	/// Disables only the listener and leaves the toggle camera itself active.
	/// </summary>
	public void disable_AudioListener_of_toggle_Camera(){
		if(toggle_Camera.activeSelf == true)
			toggle_Camera.GetComponent<AudioListener>().enabled = false;
	}
	/// <summary>
	/// Type 1 is the near follow view (distance 3, height 1) with the toggle camera hidden, type 2
	/// the far view (5, 1.5) without touching the toggle camera, and type 3 swaps the main camera
	/// for the toggle camera. Each recognised type is stored in Car_btn_contrl_net.camera_type;
	/// other values change nothing.
	/// </summary>
	public void toggle_Camera_from_type(int current_type){
		if(current_type == 1){
			if(toggle_Camera){
				toggle_Camera.SetActiveRecursively(false);
				toggle_Camera.GetComponent<AudioListener>().enabled = false;
			}
			
			mainCamera.SetActive(true);
			smo_follow.distance = 3;
			smo_follow.height = 1;
			
			Car_btn_contrl_net.camera_type = 1;
		}
		else if(current_type == 2){
			mainCamera.SetActive(true);
			smo_follow.distance = 5;
			smo_follow.height = 1.5f;
			Car_btn_contrl_net.camera_type = 2;
		}
		else if(current_type == 3){
			mainCamera.SetActive(false);
			toggle_Camera.SetActiveRecursively(true);	
			toggle_Camera.GetComponent<AudioListener>().enabled = true;
			Car_btn_contrl_net.camera_type = 3;
		}
	}
	
	
	/// <summary>
	/// Only raises the flag; Update starts the effects and FixedUpdate applies the force.
	/// </summary>
	public void trigger___road_acclerate(){	//For special_cicle trigger use
		can_danqi_Accel___from_road = true;
	}
	void Update () {

		// While the guard is set, a repeated trigger still raises the flag, which FixedUpdate acts
		// on at once, but the effects and coroutine restart only after the guard clears 1.8 s
		// after the first trigger.
		if(can_danqi_Accel___from_road == true && do_once_danqi_Accel___from_road == false){		//For special_cicle trigger use
			emit_obj.SetActiveRecursively(true);
			do_once_danqi_Accel___from_road = true;
			StartCoroutine(contrl_Accel___from_road());
			
			Camera_distance_gradient.set_para_for_start_forward();
		}		
		
		
		if(can__start_danqi_Accelerate == true && do_once_start_danqi_01 == false){
			emit_obj.SetActiveRecursively(true);
			do_once_start_danqi_01 = true;
			motionBlur.enabled = true;
			control_MotionBlur();
			motionBlur.blurAmount = 0.4f;
			StartCoroutine(contrl_can__start_danqi_Accelerate());
			
			
		}
		if(can__drift_danqi_Accelerate == true && do_once_drift_danqi_01 == false){
			emit_obj.SetActiveRecursively(true);
			do_once_drift_danqi_01 = true;
			motionBlur.enabled = true;
			control_MotionBlur();
			motionBlur.blurAmount = 0.4f;
			StartCoroutine(contrl_can__drift_danqi_Accelerate());
			
			
		}
		
		
		
		
		
		// Timed boost lifecycle: the setup frame records the start time, and the later checks end
		// the boost and step the blur amount down by elapsed time.
		if(is_counting_time == true){
			if(start_Accelerat_Time == true){
				emit_obj.SetActiveRecursively(true);
				motionBlur.enabled = true;
				control_MotionBlur();
				motionBlur.blurAmount = 0.4f;
				
				Camera_distance_gradient.set_para_for_start_forward();
				
				temp_time_accleration = Time.time;
				start_Accelerat_Time = false;
				can_Accelerate = true;
				
			}
			// With time_Acceleration at 5, this end block and the blur shutoff below both run on
			// the first frame past 5 seconds.
			if(Time.time - temp_time_accleration > time_Acceleration){
				can_Accelerate = false;
				is_counting_time = false;
				
				emit_obj.SetActiveRecursively(false);
				Camera_distance_gradient.set_para_for_start_backward();
			}
			
			
			// Blur schedule by elapsed seconds: 0.64 from 1 to 3, 0.52 from 3 to 4, 0.4 from 4 to
			// 5. At 3.5 s elapsed the amount is 0.52.
			if(Time.time - temp_time_accleration > 1 && Time.time - temp_time_accleration <= 3){
				motionBlur.blurAmount = 0.64f;
			}
			if(Time.time - temp_time_accleration > 3 && Time.time - temp_time_accleration <= 4){
				motionBlur.blurAmount = 0.52f;
			}
			if(Time.time - temp_time_accleration > 4 && Time.time - temp_time_accleration < 5){
				motionBlur.blurAmount = 0.4f;
			}
			if(Time.time - temp_time_accleration > 5){
				motionBlur.enabled = false;
			}

		}
		
		// A request made while a boost is running sets start_Accelerat_Time again, so the next
		// frame resets the start time and restarts the 5-second window.
		if(can_do_accelerate == true){
			can_do_accelerate = false;
			is_counting_time = true;
			start_Accelerat_Time = true;
			
			StartCoroutine(show_trail_special_effect());
			
		}		
		
	}
	
	
	/// <summary>
	/// The trail appears 1 s after the request and hides time_Acceleration + 1 seconds later, which
	/// is 7 s after the request with the default length.
	/// </summary>
	IEnumerator show_trail_special_effect(){
		yield return new WaitForSeconds(1);
		trail_obj.SetActiveRecursively(true);
		
		yield return new WaitForSeconds(time_Acceleration+1);
		trail_obj.SetActiveRecursively(false);
	}
	
	
	/// <summary>
	/// VelocityChange adds the given value to the velocity on each physics step regardless of mass,
	/// and several flags can be true together, in which case their pushes add up.
	/// </summary>
	void FixedUpdate(){
		if(can_Accelerate == true){
			rigidbody.AddRelativeForce(Vector3.forward * accelerate_Value, ForceMode.VelocityChange);
		}
		if(can__start_danqi_Accelerate == true){
			rigidbody.AddRelativeForce(Vector3.forward * Start_accelerate_Value, ForceMode.VelocityChange);
		}
		// The slower the car, the bigger the drift kick: a speed of 9 falls in the 8..11 bracket
		// and adds 12 per step, while 16 or more adds only 2.
		if(can__drift_danqi_Accelerate == true){
			rigidbody_playerCar_Velocity = rigidbody.velocity.magnitude;
			if(rigidbody_playerCar_Velocity<5)
				rigidbody.AddRelativeForce(Vector3.forward * 20, ForceMode.VelocityChange);
			else if(rigidbody_playerCar_Velocity>=5 && rigidbody_playerCar_Velocity<8)
				rigidbody.AddRelativeForce(Vector3.forward * 15, ForceMode.VelocityChange);
			else if(rigidbody_playerCar_Velocity>=8 && rigidbody_playerCar_Velocity<11)
				rigidbody.AddRelativeForce(Vector3.forward * 12, ForceMode.VelocityChange);
			else if(rigidbody_playerCar_Velocity>=11 && rigidbody_playerCar_Velocity<14)
				rigidbody.AddRelativeForce(Vector3.forward * 9, ForceMode.VelocityChange);
			else if(rigidbody_playerCar_Velocity>=14 && rigidbody_playerCar_Velocity<16)
				rigidbody.AddRelativeForce(Vector3.forward * 7, ForceMode.VelocityChange);
			else
				rigidbody.AddRelativeForce(Vector3.forward * 2, ForceMode.VelocityChange);
		}
		
		
		// Adds 8 on each physics step until contrl_Accel___from_road clears the flag 1.5 s after
		// Update first handled it.
		if(can_danqi_Accel___from_road == true){		//For special_cicle trigger use
			rigidbody.AddRelativeForce(Vector3.forward * 8, ForceMode.VelocityChange);
		}
		
		
	}
	
	
	
	/// <summary>
	/// Ends the start boost 1.8 s after it began and resets its guard so another start boost can
	/// run.
	/// </summary>
	IEnumerator contrl_can__start_danqi_Accelerate(){
		yield return new WaitForSeconds(1.8f);
		can__start_danqi_Accelerate = false;
		do_once_start_danqi_01 = false;
		emit_obj.SetActiveRecursively(false);
		motionBlur.enabled = false;
	}
	/// <summary>
	/// The drift push lasts 0.15 s, and the guard stays set for 0.3 s more, so a new drift request
	/// during that gap takes effect only once the guard clears.
	/// </summary>
	IEnumerator contrl_can__drift_danqi_Accelerate(){
		yield return new WaitForSeconds(0.15f);
		can__drift_danqi_Accelerate = false;
		yield return new WaitForSeconds(0.3f);
		do_once_drift_danqi_01 = false;
		emit_obj.SetActiveRecursively(false);
		motionBlur.enabled = false;
	}
	/// <summary>
	/// Same two-stage ending as the drift boost, and it also returns the camera distance gradient.
	/// </summary>
	IEnumerator contrl_Accel___from_road(){		//For special_cicle trigger use
		yield return new WaitForSeconds(1.5f);
		can_danqi_Accel___from_road = false;
		yield return new WaitForSeconds(0.3f);
		do_once_danqi_Accel___from_road = false;
		emit_obj.SetActiveRecursively(false);
		Camera_distance_gradient.set_para_for_start_backward();
		
	}

	/// <summary>
	/// Direct switches for the emitter; a running boost coroutine can still turn it off later.
	/// </summary>
	public void turn_on_emitter(){
		emit_obj.SetActiveRecursively(true);
	}
	
	public void turn_off_emitter(){
		emit_obj.SetActiveRecursively(false);
	}
	
	
	
	void OnGUI(){
		
	}
}
