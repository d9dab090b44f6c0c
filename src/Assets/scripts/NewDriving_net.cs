/*
 * Drives the player's car. The button methods only set flags. FixedUpdate turns those flags into a
 * signed speed along the car's heading each physics step and steers from the phone's sideways
 * tilt. Braking while is_adding_danqi is set counts as drifting: it slows the car gently and banks
 * nitro in temp_danqi_add_amount. When can_add_danqi_progress is raised, Update moves that bank
 * into danqi_progress and animates the bar's clip width toward it. Button_accel spends a full bar
 * through Acceleration_net, or through Acceleration.air_num on the older tracks. The static flags
 * are public and shared with other scripts.
 */
using UnityEngine;
using System.Collections;

//玩家小车的操控：油门前进/后退，刹车漂移，氮气(danqi)与氮气进度，漂移后加速(小喷)，重生回赛道
public class NewDriving_net : MonoBehaviour {

	public static bool is_can_motor = false;		//倒计时GO之后，按下油门才可以开动(Car_btn_contrl_net)
	public static bool run_into_wall = false;		//撞墙了
	public static bool throttle_is_pressed = false;	//油门正被按着

	public float currentSpeed;	//km/h

	//======================速度 (m/s)
	public float max_speed = 26f;
	public float danqi_max_speed = 36f;		//氮气时最高速度
	public float throttle_acceleration = 6f;
	public float reverse_acceleration = 5f;
	public float reverse_max_speed = 8f;
	public float brake_deceleration = 6f;
	public float drift_deceleration = 2f;		//漂移时慢一点减速
	public float coast_deceleration = 3f;
	public float over_speed_deceleration = 5f;	//超过最高速度(氮气过后)慢慢回落
	public float click_throttle_time = 0.3f;
	public float steer_speed = 60f;		//手机倾斜到底(重力1)时每秒转多少度

	bool throttle_forward;
	bool throttle_back;
	bool is_braking;
	float click_throttle_end_time;

	//======================氮气
	public float danqi_progress;		//0~1，满了就可以放氮气
	float shown_danqi_progress;		//氮气条显示的值
	float danqi_progress_before_add;	//松开漂移时的进度，用于氮气条慢慢涨
	public float danqi_add_per_second = 0.35f;	//漂移一秒加多少氮气
	public float drift_min_speed = 5f;			//低于这个速度不算漂移
	public float time_for_show_danqi_add = 0.5f;
	public float time_for_accel_from_drift = 1.0f;	//松开漂移后多久内可以小喷

	public bool is_adding_danqi;			//漂移键按着
	public float temp_danqi_add_amount;		//这次漂移攒下的氮气
	public bool check_time_for_can_add_danqi;	//这次漂移可以攒氮气(Car_btn_contrl_net限制间隔)
	public bool can_add_danqi_progress;		//松开漂移，把攒下的氮气加到进度上
	public float temp_time_on_release_drift;
	public bool has_drift;					//真的漂起来了，松开后可以小喷
	public bool keep_checking;				//漂移键按着，漂移键显示按下的样子

	//氮气条(Car_btn_contrl_net的Scroll_View_for_mask)的宽度，空=1，满=324
	float danqi_bar_empty = 1.0f;
	float danqi_bar_full = 324.0f;

	Acceleration_net acceleration_net;
	Acceleration acceleration;		//老的赛道(Saidao)用Acceleration
	Car_btn_contrl_net car_btn_contrl;
	UIPanel UIPanel_for_mask;
	totalALL_as_btn totalAll_as_btn;

	void Start () {
		acceleration_net = gameObject.GetComponent<Acceleration_net>();
		acceleration = gameObject.GetComponent<Acceleration>();

		GameObject all_game_sound = GameObject.FindWithTag("ALL_game_SOUND");
		totalAll_as_btn = all_game_sound.GetComponent<totalALL_as_btn>();
		car_btn_contrl = all_game_sound.GetComponent<totalALL_net>().Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
		UIPanel_for_mask = car_btn_contrl.Scroll_View_for_mask.GetComponent<UIPanel>();

		decide_speed_from_Info(chooseCar03.current_showCar);
	}

	//最高速度和油门随车型和改装等级
	void decide_speed_from_Info(int current_showCar){
		// For example, car 3 with MaxSpeed level 4 and Throttle level 2 gives 25+3+2 = 30 m/s top
		// speed, 42 m/s with nitro, and 7 m/s² throttle.
		max_speed = 25f + current_showCar + totalALL_net.Car_MaxSpeed[current_showCar] * 0.5f;
		danqi_max_speed = max_speed * 1.4f;
		throttle_acceleration = 6f + totalALL_net.Car_Throttle[current_showCar] * 0.5f;
	}

	void Update () {
		// Converts m/s to km/h.
		currentSpeed = rigidbody.velocity.magnitude * 3.6f;

		// This is a one-shot hand-off: the banked drift amount is added once, then both the flag
		// and the bank are cleared.
		if( can_add_danqi_progress ){
			can_add_danqi_progress = false;
			add_danqi_progress( temp_danqi_add_amount );
			temp_danqi_add_amount = 0.0f;
		}

		//氮气条慢慢涨到新的进度
		if( shown_danqi_progress != danqi_progress ){
			// For example, 0.25 s after temp_time_on_release_drift with the 0.5 s window, rate is
			// 0.5, so a rise from 0.2 to 0.6 shows as 0.4. A drop below the starting value, such
			// as after spending nitro, snaps at once.
			float rate = ( Time.time - temp_time_on_release_drift ) / time_for_show_danqi_add;
			if( rate >= 1.0f || danqi_progress < danqi_progress_before_add ){
				shown_danqi_progress = danqi_progress;
			}
			else{
				shown_danqi_progress = danqi_progress_before_add + ( danqi_progress - danqi_progress_before_add ) * rate;
			}
		}

		//倒计时里的起步氮气条归Car_btn_contrl_net
		if( !Car_btn_contrl_net.check_show_start_danqi ){
			show_danqi_bar( shown_danqi_progress );
		}
	}

	void FixedUpdate () {
		Vector3 velocity = rigidbody.velocity;
		Vector3 forward = transform.forward;
		// Dot product of velocity and heading: the signed forward speed, negative when reversing.
		float speed = velocity.x * forward.x + velocity.y * forward.y + velocity.z * forward.z;
		float new_speed = speed;
		float dt = Time.deltaTime;

		//GO之前没踩油门(is_can_motor)：不开动，只限制最高速度(起步氮气)
		bool forward_pressed = is_can_motor && ( throttle_forward || Time.time < click_throttle_end_time );

		// A plain brake stops at 6 m/s². A brake held while drifting slows at only 2 m/s² and
		// charges nitro.
		if( is_braking && !is_adding_danqi ){
			new_speed = move_towards( speed, 0f, brake_deceleration * dt );
		}
		else if( is_braking ){
			new_speed = move_towards( speed, 0f, drift_deceleration * dt );

			//漂移中，攒氮气
			if( speed > drift_min_speed ){
				has_drift = true;
				if( check_time_for_can_add_danqi ){
					temp_danqi_add_amount += danqi_add_per_second * dt;
				}
			}
		}
		else if( forward_pressed ){
			// Above max_speed the throttle adds nothing, and the over-speed step below takes over.
			if( speed < max_speed ){
				new_speed = move_towards( speed, max_speed, throttle_acceleration * dt );
			}
		}
		else if( throttle_back ){
			new_speed = move_towards( speed, -reverse_max_speed, reverse_acceleration * dt );
		}
		else{
			new_speed = move_towards( speed, 0f, coast_deceleration * dt );
		}

		// Speed left over from nitro sinks toward max_speed at 5 m/s², but it can never pass
		// danqi_max_speed.
		if( new_speed > max_speed ){
			new_speed = move_towards( new_speed, max_speed, over_speed_deceleration * dt );
		}
		if( new_speed > danqi_max_speed ){
			new_speed = danqi_max_speed;
		}

		// Set by OnCollisionEnter, this halves the speed once on the next physics step.
		if( run_into_wall ){
			run_into_wall = false;
			new_speed = new_speed * 0.5f;
		}

		//重力感应转向：手机左右倾斜(Input.acceleration.x)，灵敏度是设置里的重力(gravity_Rate)
		if( speed > 1f || speed < -1f ){
			transform.Rotate( new Vector3( 0f, Input.acceleration.x * totalALL_net.gravity_Rate * steer_speed * dt, 0f ) );
			forward = transform.forward;
		}

		//只改沿车头方向的速度，竖直方向的速度(重力)留着
		rigidbody.velocity = forward * new_speed + Vector3.up * ( velocity.y - forward.y * speed );
	}

	/// <summary>
	/// Steps toward the target without overshooting. For example, (10, 26, 0.12) gives 10.12, and
	/// (25.95, 26, 0.12) gives 26.
	/// </summary>
	public static float move_towards( float current, float target, float max_delta ){
		if( current < target ){
			current += max_delta;
			if( current > target ){
				current = target;
			}
		}
		else if( current > target ){
			current -= max_delta;
			if( current < target ){
				current = target;
			}
		}
		return current;
	}

	void OnCollisionEnter( Collision collision ){
		// The root's tag is used, so hitting any child collider of an AI car is skipped.
		string tag = collision.transform.root.tag;
		if( tag == "AI_car1" || tag == "AI_car2" || tag == "AI_car3" || tag == "AI_car4" || tag == "AI_car5" || tag == "belong_to_add_ai" ){
			return;
		}
		//侧面撞上的才是墙，不是地面
		if( collision.contacts.Length > 0 && collision.contacts[0].normal.y < 0.5f ){
			run_into_wall = true;
		}
	}

	//======================油门
	public void ButtonPress_throttle_forward(){
		throttle_forward = true;
		throttle_back = false;
		throttle_is_pressed = true;
	}

	//老的Car_btn_contrl松开后退键也调用这个，所以前后油门都松开
	public void ButtonRelease_throttle_forward(){
		throttle_forward = false;
		throttle_back = false;
		throttle_is_pressed = false;
	}

	//点一下油门，往前冲一小会儿
	public void Button_click_throttle_Forward(){
		// Each click restarts the 0.3 s window from now.
		click_throttle_end_time = Time.time + click_throttle_time;
	}

	public void ButtonPress_throttle_back(){
		throttle_back = true;
		throttle_forward = false;
		throttle_is_pressed = false;
	}

	public void ButtonRelease_throttle_backward(){
		throttle_back = false;
	}

	//======================刹车漂移
	public void ButtonPress_brake(){
		is_braking = true;
		keep_checking = true;
	}

	public void ButtonRelease_brake(){
		is_braking = false;
		keep_checking = false;
	}

	//======================氮气
	void add_danqi_progress( float amount ){
		// A zero amount is ignored, so it cannot restart the bar animation.
		if( amount <= 0.0f ){
			return;
		}
		// The animation starts from what is currently shown, not from the old progress.
		danqi_progress_before_add = shown_danqi_progress;
		danqi_progress += amount;
		// Any positive add that reaches 1 calls danqi_is_full again, even if the bar was already
		// full.
		if( danqi_progress >= 1.0f ){
			danqi_progress = 1.0f;
			danqi_is_full();
		}
	}

	void danqi_is_full(){
		car_btn_contrl.control_show_danqi_bar( 1 );
		totalAll_as_btn.btn_active_auto_scale_of___danqi_show();
	}

	void show_danqi_bar( float progress ){
		// Only the clip width changes. For example, progress 0.5 gives 1 + 323 × 0.5 = 162.5.
		UIPanel_for_mask.clipRange = new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, danqi_bar_empty + ( danqi_bar_full - danqi_bar_empty ) * progress, UIPanel_for_mask.clipRange.w);
	}

	//放氮气：氮气满了才可以，加速交给Acceleration_net
	public void Button_accel(){
		// Without Acceleration_net the car is taken as an older-track car carrying Acceleration.
		if( acceleration_net == null ){
			//老的赛道：Acceleration的air_num是剩下的氮气数
			if( acceleration.air_num <= 0 ){
				return;
			}
			acceleration.air_num --;
			acceleration.can_do_accelerate = true;
			return;
		}

		// Nitro needs a full bar. Both values are zeroed so the bar empties at once instead of
		// animating.
		if( danqi_progress < 1.0f ){
			return;
		}
		danqi_progress = 0.0f;
		shown_danqi_progress = 0.0f;
		acceleration_net.can_do_accelerate = true;

		car_btn_contrl.control_show_danqi_bar( 0 );
		totalAll_as_btn.btn_reset_auto_scale_of___danqi_show();
	}

	//松开漂移后一会儿内，小喷
	public void Button_accel_from_given_drift(){
		// The small boost works once per drift, because has_drift is cleared, and only within 1 s
		// of temp_time_on_release_drift.
		if( !has_drift || is_adding_danqi ){
			return;
		}
		if( Time.time - temp_time_on_release_drift > time_for_accel_from_drift ){
			return;
		}
		has_drift = false;
		acceleration_net.can__drift_danqi_Accelerate = true;
	}

	public void make_danqi_full_for_game_tutorial(){
		danqi_progress = 1.0f;
		shown_danqi_progress = 1.0f;
		danqi_is_full();
	}

	//======================重生：回到最后经过的检查点(reposition_Control_net记着)
	public void Button_Reborn(){
		reposition_Control_net reposition = gameObject.GetComponent<reposition_Control_net>();
		Transform last_transform = reposition != null ? reposition.my_last_transform : transform;	//老的赛道(Saidao)的车没有reposition_Control_net：原地放回
		transform.rotation = last_transform.rotation;
		// Placed 3 m up with all motion zeroed, so the car drops onto the track.
		transform.position = last_transform.position + Vector3.up * 3f;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.velocity = Vector3.zero;
	}

	//======================重新开始
	public void reset_parameter(){
		// is_can_motor is left untouched here; reset_motor_for_replay_game is what clears it.
		throttle_forward = false;
		throttle_back = false;
		is_braking = false;
		click_throttle_end_time = 0f;
		throttle_is_pressed = false;
		run_into_wall = false;

		danqi_progress = 0.0f;
		shown_danqi_progress = 0.0f;
		danqi_progress_before_add = 0.0f;
		is_adding_danqi = false;
		temp_danqi_add_amount = 0.0f;
		check_time_for_can_add_danqi = false;
		can_add_danqi_progress = false;
		temp_time_on_release_drift = 0.0f;
		has_drift = false;
		keep_checking = false;
		currentSpeed = 0f;

		car_btn_contrl.control_show_danqi_bar( 0 );
	}

	public void reset_motor_for_replay_game(){
		is_can_motor = false;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
	}
}
