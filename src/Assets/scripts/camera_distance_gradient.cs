/*
 * Eases the main camera's SmoothFollow distance and height toward a target when acceleration
 * starts or ends. set_para_for_start_forward and set_para_for_start_backward choose whether the
 * extra offsets are added, and they arm is_changing. Update then steps both values each frame and
 * disarms once both equal the target. reset_for_restart disarms and snaps the values back to 3 and
 * 1.
 */
using UnityEngine;
using System.Collections;

//玩家小车上：摄像机跟随的点，加速时摄像机慢慢拉远，加速完慢慢拉回
public class camera_distance_gradient : MonoBehaviour {

	public Transform Target_for_camera;	//摄像机(SmoothFollow)跟随的子物体

	public float distance_add_for_forward = 1.5f;	//加速时多拉远多少
	public float height_add_for_forward = 0.3f;
	public float gradient_speed = 3.0f;			//每秒拉远/拉回多少

	SmoothFollow smooth_follow;
	bool is_forward;
	bool is_changing;

	void Start () {
		smooth_follow = GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollow>();
	}

	void Update () {
		if( !is_changing ){
			return;
		}

		//和Acceleration_net.toggle_Camera_from_type的距离一致
		float target_distance = 3f;
		float target_height = 1f;
		if( Car_btn_contrl_net.camera_type == 2 ){
			target_distance = 5f;
			target_height = 1.5f;
		}
		if( is_forward ){
			target_distance += distance_add_for_forward;
			target_height += height_add_for_forward;
		}

		float step = gradient_speed * Time.deltaTime;
		smooth_follow.distance = NewDriving_net.move_towards( smooth_follow.distance, target_distance, step );
		// With the defaults, the height step is scaled by 0.3/1.5, so at 3 per second the height
		// moves 0.6 per second and both finish together.
		smooth_follow.height = NewDriving_net.move_towards( smooth_follow.height, target_height, step * height_add_for_forward / distance_add_for_forward );

		if( smooth_follow.distance == target_distance && smooth_follow.height == target_height ){
			is_changing = false;
		}
	}

	public void set_para_for_start_forward(){
		is_forward = true;
		is_changing = true;
	}

	public void set_para_for_start_backward(){
		is_forward = false;
		is_changing = true;
	}

	public void reset_for_restart(){
		is_forward = false;
		is_changing = false;
		smooth_follow.distance = 3f;
		smooth_follow.height = 1f;
	}
}
