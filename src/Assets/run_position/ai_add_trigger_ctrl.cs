/*
 * Moves a small set of AI cars ahead of the player's car as it passes numbered trigger boxes along
 * the track. The boxes share a fired-flag array on the scene controller, which Start looks up.
 * When the player enters a box whose flag is clear, OnTriggerEnter sets the flag and dispatches on
 * the box's index. An even index teleports the single car to the next box's first spawn point at
 * once. An odd index from 3 to 13 starts a coroutine that places the two-car pair at the next
 * box's two spawn points, 4 seconds apart. The public reset methods move cars back for a restart:
 * one places all three cars at the first two boxes' points with waypoint values chosen per map,
 * and the rest place one given car at a chosen box's point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance sits on each trigger box and is configured in the inspector. Each instance holds
/// its own car references, spawn transforms and toggle flags, so the boxes share only the scene
/// controller's flag array.
/// </summary>
public class ai_add_trigger_ctrl : MonoBehaviour {

	/// <summary>
	/// Set in Start and read on every trigger. Its trigger_add_ai array is indexed by
	/// boxCollider_trigger_index, so the array needs at least 16 elements for box 15 to work.
	/// </summary>
	private scene01_control_net scene01_ctrl;

	/// <summary>
	/// The single car. Even-index boxes move it, and it is the first car
	/// reset_add_ai_car_for_reStart places. It can be replaced at runtime through assign_car_01.
	/// </summary>
	public GameObject car_in_Progress_01;//该进度条车

	/// <summary>
	/// The first car of the pair. Odd-index coroutines place it 0.3 s after the trigger, at the
	/// next box's point 01. assign_car_02 writes this field.
	/// </summary>
	public GameObject car_01_in_Progress_02;//该进度条第一辆车
	/// <summary>
	/// The second car of the pair. It is placed at the next box's point 02, 4 s after the first
	/// car. assign_car_03 writes this field.
	/// </summary>
	public GameObject car_02_in_Progress_02;//该进度条第二辆车

	/// <summary>
	/// Spawn points come in pairs for each box number N, and every move copies both position and
	/// rotation from the transform. Box N's handler uses box N+1's points. For example, box 4 sends
	/// the single car to positon_01_of_Progress_05, and box 3 sends the pair to both Progress_04
	/// points. The Progress_01 and Progress_02 points are used by the restart reset and by
	/// reset_to_boxCollider_01 and _02.
	/// </summary>
	public Transform positon_01_of_Progress_01;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_01;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_02;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_02;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_03;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_03;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_04;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_04;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_05;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_05;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_06;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_06;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_07;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_07;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_08;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_08;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_09;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_09;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_10;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_10;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_11;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_11;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_12;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_12;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_13;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_13;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_14;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_14;//该进度条 新AI车 进入时的坐标

	public Transform positon_01_of_Progress_15;//该进度条 新AI车 进入时的坐标
	public Transform positon_02_of_Progress_15;//该进度条 新AI车 进入时的坐标

	/// <summary>
	/// Picks both the flag slot and the switch case. Values 1 and 15 only set the flag. A value
	/// outside 1 to 15 matches no case, but it still indexes the flag array.
	/// </summary>
	public int boxCollider_trigger_index = 1;//每个触发盒子 对应的 索引 号

	/// <summary>
	/// Written to AIDriverController.currentWaypoint on every car this box moves. The coroutines
	/// read it after their delays, so the value in force at that moment is the one used.
	/// </summary>
	public int current_waypoint_value = 1;//车 当前的 路标 赋的值

	//标记 一个 trigger box 的 2个位置 切换
	private bool toggle_position_02 = false;
	/// <summary>
	/// Each even box has one of these flags, and each is flipped only by its matching
	/// reset_to_boxCollider_ method. Because they start false, the first call uses point 02, the
	/// second point 01, and so on alternately. The flags belong to the component instance, not to
	/// the car.
	/// </summary>
	private bool toggle_position_04 = false;
	private bool toggle_position_06 = false;
	private bool toggle_position_08 = false;
	private bool toggle_position_10 = false;
	private bool toggle_position_12 = false;
	private bool toggle_position_14 = false;


	// Use this for initialization
	void Start () {
			// OnTriggerEnter dereferences scene01_ctrl, so the tagged controller must exist when
			// Start runs. If no object carries the "sceneControl" tag, FindWithTag returns null
			// and this line throws.
			scene01_ctrl = GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this for any collider entering the box. The tag test below is done on the
	/// entering collider's root, so a collider on any child of the player car's hierarchy counts.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// A box acts only while its flag is false. Other colliders, such as AI cars, pass through
		// without effect.
		if ((other.transform.root.tag == "carPlayer") && (scene01_ctrl.trigger_add_ai [boxCollider_trigger_index] == false)) 
		{
			//打开之后，再分 对应的 盒子 设定 ai 的起点坐标
			scene01_ctrl.trigger_add_ai [boxCollider_trigger_index] = true;//此行放在此处 是为了保证 切换AI有效

			// Even indices 2 to 14 move the single car synchronously. Odd indices 3 to 13 start a
			// delayed coroutine for the pair.
			switch (boxCollider_trigger_index) 
			{
				// Box 1 has no car to move, so entering it only marks the flag.
				case 1:
				{
					//do nothing
					break;
				}

				// Box 2 sends the single car to box 3's first point.
				case 2:
				{
					change_for_boxCollider_02();
					break;
				}

				// Box 3 places the pair at box 4's points over the next 4.3 seconds.
				case 3:
				{
					change_for_boxCollider_03();
					break;
				}

				case 4:
				{
					change_for_boxCollider_04();
					break;
				}

				case 5:
				{
					change_for_boxCollider_05();
					break;
				}

				case 6:
				{
					change_for_boxCollider_06();
					break;
				}

				case 7:
				{
					change_for_boxCollider_07();
					break;
				}

				case 8:
				{
					change_for_boxCollider_08();
					break;
				}

				case 9:
				{
					change_for_boxCollider_09();
					break;
				}

				case 10:
				{
					change_for_boxCollider_10();
					break;
				}

				case 11:
				{
					change_for_boxCollider_11();
					break;
				}

				case 12:
				{
					change_for_boxCollider_12();
					break;
				}

				case 13:
				{
					change_for_boxCollider_13();
					break;
				}

				case 14:
				{
					change_for_boxCollider_14();
					break;
				}

				// Box 15 is the last index; as with box 1, only its flag is set.
				case 15:
				{
					break;
				}
			}
		}
	}


	/// <summary>
	/// Swaps the single-car reference. Later moves, including those by reset methods, act on
	/// whatever object is assigned when they run.
	/// </summary>
	public void assign_car_01(GameObject car_01)
	{
		car_in_Progress_01 = car_01;
	}

	/// <summary>
	/// The parameter goes to the pair's first slot. A coroutine already waiting reads this field
	/// after its delay, so reassigning mid-wait redirects the remaining move.
	/// </summary>
	public void assign_car_02(GameObject car_02)
	{
		car_01_in_Progress_02 = car_02;
	}

	/// <summary>
	/// Fills the pair's second slot. This is the car the coroutines move after the 4 s wait.
	/// </summary>
	public void assign_car_03(GameObject car_03)
	{
		car_02_in_Progress_02 = car_03;
	}

	void change_position_of_add_ai()
	{
		if (boxCollider_trigger_index <= 1)
		{
			return;
		}
	}


	//对应于 车 重启后 AI 也要重启
	public void reset_add_ai_car_for_reStart()
	{
		// Waypoints per map: map 1 uses 25, map 2 uses 22, map 3 uses 24. For any other
		// current_showMap value the waypoint is left as it was, but the car is still stopped and
		// moved.
		switch (chooseMap02.current_showMap) 
		{
			case 1:
			{
				car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = 25;

				break;
			}
			
			case 2:
			{
				car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = 22;
				
				break;
			}

			case 3:
			{
				car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = 24;
				break;
			}
		}

		// Velocity and spin are zeroed before the teleport, so the car does not carry its previous
		// momentum into the new spot.
		car_in_Progress_01.GetComponent<UnityEngine.Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_in_Progress_01.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		// The single car always goes back to box 1's first point, regardless of map.
		car_in_Progress_01.transform.position = positon_01_of_Progress_01.position;
		// This rebuilds the same Euler angles component by component, so the car takes the spawn
		// transform's rotation.
		car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_01.eulerAngles.x, positon_01_of_Progress_01.eulerAngles.y, positon_01_of_Progress_01.eulerAngles.z);

		// The single car is placed at once. The pair follows in the coroutine, which must run on
		// this component, so disabling its GameObject would stop the pending moves.
		StartCoroutine(reset_2_add_ai_car_for_reStart());
	}
		/// <summary>
		/// Timeline after the restart call: at 0.3 s the pair's first car goes to box 2's point 01.
		/// At 7.3 s (0.3 + 3 + 4) the second car goes to box 2's point 02. Calling the reset again
		/// within that window starts a second coroutine, and the earlier one still finishes its own
		/// moves.
		/// </summary>
		IEnumerator reset_2_add_ai_car_for_reStart()
		{
			yield return new WaitForSeconds(0.3f);

			// Pair waypoints per map: map 1 uses 51, map 2 uses 43, map 3 uses 48. Any other map
			// leaves the waypoint as it was.
			switch (chooseMap02.current_showMap) 
			{
				case 1:
				{
					car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 51;
					break;
				}
				
				case 2:
				{
					car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 43;
					break;
				}
				
				case 3:
				{
					car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 48;
					break;
				}
			}
				
			// The pair car's physics is stopped first so it arrives at rest.
			car_01_in_Progress_02.GetComponent<UnityEngine.Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_01_in_Progress_02.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_01_in_Progress_02.transform.position = positon_01_of_Progress_02.position;
			car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_02.eulerAngles.x, positon_01_of_Progress_02.eulerAngles.y, positon_01_of_Progress_02.eulerAngles.z);
	
			// These two waits run back to back, adding 7 s in total before the second car is
			// placed.
			yield return new WaitForSeconds(3f);
			
			yield return new WaitForSeconds(4f);
				
			// The second car gets the same per-map waypoint as the first.
			switch (chooseMap02.current_showMap) 
			{
				case 1:
				{
					car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 51;
					break;
				}
				
				case 2:
				{
					car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 43;
					break;
				}
				
				case 3:
				{
					car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = 48;
					break;
				}
			}

			car_02_in_Progress_02.GetComponent<UnityEngine.Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_02_in_Progress_02.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			// It uses box 2's point 02, so the two pair cars do not overlap.
			car_02_in_Progress_02.transform.position = positon_02_of_Progress_02.position;
			car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_02.eulerAngles.x, positon_02_of_Progress_02.eulerAngles.y, positon_02_of_Progress_02.eulerAngles.z);
		}
	

	//对应于 一个坑 中 位置 的切换 	
	public void reset_to_boxCollider_01(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		// Every reset_to_boxCollider_ method follows the same order: set the waypoint, zero the
		// velocities, then teleport to the box's point. This one always uses box 1's point 01 with
		// the caller's waypoint.
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;
		
		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		// Box 1 has only one target point here, so repeated calls stack cars at the same spot.
		add_ai_Car_obj.transform.position = positon_01_of_Progress_01.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_01.eulerAngles.x, positon_01_of_Progress_01.eulerAngles.y, positon_01_of_Progress_01.eulerAngles.z);
	}

	/// <summary>
	/// This is an alternating version of the reset. Trace: with the toggle false, a call flips it
	/// to true and uses point 02, and the next call flips it back to false and uses point 01. Two
	/// consecutive calls therefore place two cars side by side.
	/// </summary>
	public void reset_to_boxCollider_02(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;
		
		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		// The toggle flips before the test, which is why the first call lands on point 02 rather
		// than point 01.
		toggle_position_02 = !toggle_position_02;
		if (toggle_position_02 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_02.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_02.eulerAngles.x, positon_01_of_Progress_02.eulerAngles.y, positon_01_of_Progress_02.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_02.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_02.eulerAngles.x, positon_02_of_Progress_02.eulerAngles.y, positon_02_of_Progress_02.eulerAngles.z);
		}
	}

	/// <summary>
	/// For box 3 there is a single target, point 01, with no alternation.
	/// </summary>
	public void reset_to_boxCollider_03(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_03.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_03.eulerAngles.x, positon_01_of_Progress_03.eulerAngles.y, positon_01_of_Progress_03.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 4's two points through toggle_position_04, in the same way as
	/// the box 2 version.
	/// </summary>
	public void reset_to_boxCollider_04(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		// Like the other toggles, this one belongs to this component, so alternation continues
		// across calls for different cars.
		toggle_position_04 = !toggle_position_04;
		if (toggle_position_04 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_04.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_04.eulerAngles.x, positon_01_of_Progress_04.eulerAngles.y, positon_01_of_Progress_04.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_04.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_04.eulerAngles.x, positon_02_of_Progress_04.eulerAngles.y, positon_02_of_Progress_04.eulerAngles.z);
		}
	}

	/// <summary>
	/// Box 5 has a single target, point 01.
	/// </summary>
	public void reset_to_boxCollider_05(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_05.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_05.eulerAngles.x, positon_01_of_Progress_05.eulerAngles.y, positon_01_of_Progress_05.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 6's points; the first call uses point 02.
	/// </summary>
	public void reset_to_boxCollider_06(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;
		
		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		// This flip-then-test pattern matches the box 2 and box 4 versions.
		toggle_position_06 = !toggle_position_06;
		if (toggle_position_06 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_06.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_06.eulerAngles.x, positon_01_of_Progress_06.eulerAngles.y, positon_01_of_Progress_06.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_06.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_06.eulerAngles.x, positon_02_of_Progress_06.eulerAngles.y, positon_02_of_Progress_06.eulerAngles.z);
		}

	}

	/// <summary>
	/// Box 7 has a single target, point 01.
	/// </summary>
	public void reset_to_boxCollider_07(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_07.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_07.eulerAngles.x, positon_01_of_Progress_07.eulerAngles.y, positon_01_of_Progress_07.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 8's points, starting with point 02.
	/// </summary>
	public void reset_to_boxCollider_08(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		toggle_position_08 = !toggle_position_08;
		if (toggle_position_08 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_08.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_08.eulerAngles.x, positon_01_of_Progress_08.eulerAngles.y, positon_01_of_Progress_08.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_08.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_08.eulerAngles.x, positon_02_of_Progress_08.eulerAngles.y, positon_02_of_Progress_08.eulerAngles.z);
		}
	}

	/// <summary>
	/// Box 9 has a single target, point 01.
	/// </summary>
	public void reset_to_boxCollider_09(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_09.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_09.eulerAngles.x, positon_01_of_Progress_09.eulerAngles.y, positon_01_of_Progress_09.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 10's points, starting with point 02.
	/// </summary>
	public void reset_to_boxCollider_10(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		toggle_position_10 = !toggle_position_10;
		if (toggle_position_10 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_10.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_10.eulerAngles.x, positon_01_of_Progress_10.eulerAngles.y, positon_01_of_Progress_10.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_10.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_10.eulerAngles.x, positon_02_of_Progress_10.eulerAngles.y, positon_02_of_Progress_10.eulerAngles.z);
		}
	}

	/// <summary>
	/// Box 11 has a single target, point 01.
	/// </summary>
	public void reset_to_boxCollider_11(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_11.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_11.eulerAngles.x, positon_01_of_Progress_11.eulerAngles.y, positon_01_of_Progress_11.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 12's points, starting with point 02.
	/// </summary>
	public void reset_to_boxCollider_12(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		toggle_position_12 = !toggle_position_12;
		if (toggle_position_12 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_12.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_12.eulerAngles.x, positon_01_of_Progress_12.eulerAngles.y, positon_01_of_Progress_12.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_12.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_12.eulerAngles.x, positon_02_of_Progress_12.eulerAngles.y, positon_02_of_Progress_12.eulerAngles.z);
		}
	}

	/// <summary>
	/// Box 13 has a single target, point 01.
	/// </summary>
	public void reset_to_boxCollider_13(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_13.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_13.eulerAngles.x, positon_01_of_Progress_13.eulerAngles.y, positon_01_of_Progress_13.eulerAngles.z);
	}

	/// <summary>
	/// This alternates between box 14's points, starting with point 02.
	/// </summary>
	public void reset_to_boxCollider_14(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		toggle_position_14 = !toggle_position_14;
		if (toggle_position_14 == false) 
		{
			add_ai_Car_obj.transform.position = positon_01_of_Progress_14.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_14.eulerAngles.x, positon_01_of_Progress_14.eulerAngles.y, positon_01_of_Progress_14.eulerAngles.z);
		}
		else
		{
			add_ai_Car_obj.transform.position = positon_02_of_Progress_14.position;
			add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_02_of_Progress_14.eulerAngles.x, positon_02_of_Progress_14.eulerAngles.y, positon_02_of_Progress_14.eulerAngles.z);
		}
	}

	/// <summary>
	/// Box 15 has a single target, point 01. This is the last spawn pair declared, so there is no
	/// box 16 to move cars ahead to.
	/// </summary>
	public void reset_to_boxCollider_15(int current_waypoint_Value, GameObject add_ai_Car_obj)
	{
		add_ai_Car_obj.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_Value;

		add_ai_Car_obj.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		add_ai_Car_obj.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		add_ai_Car_obj.transform.position = positon_01_of_Progress_15.position;
		add_ai_Car_obj.transform.eulerAngles = new Vector3(positon_01_of_Progress_15.eulerAngles.x, positon_01_of_Progress_15.eulerAngles.y, positon_01_of_Progress_15.eulerAngles.z);
	}
		
	//各 changeBoxCollider 函数的 判断 调用
	void change_for_boxCollider_01()
	{
		//do nothing
	}

		/// <summary>
		/// Runs synchronously inside OnTriggerEnter. It gives the single car this box's waypoint
		/// value and puts it at rest at box 3's first point.
		/// </summary>
		void change_for_boxCollider_02()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			// Each even box N targets box N+1's point 01 (here 2 to 3), placing the car one box
			// ahead of the player.
			car_in_Progress_01.transform.position = positon_01_of_Progress_03.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_03.eulerAngles.x, positon_01_of_Progress_03.eulerAngles.y, positon_01_of_Progress_03.eulerAngles.z);
		}

	/// <summary>
	/// The pair move is deferred to a coroutine so the cars appear after a delay rather than on the
	/// trigger frame.
	/// </summary>
	void change_for_boxCollider_03()
	{
		// The coroutine runs on this box's component. Deactivating or destroying this GameObject
		// before it finishes stops it, and any car not yet moved stays where it was.
		StartCoroutine (create_add_ai_car_for_boxCollider_03 ());
	}

		/// <summary>
		/// Box 4 sends the single car to box 5's point 01.
		/// </summary>
		void change_for_boxCollider_04()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_05.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_05.eulerAngles.x, positon_01_of_Progress_05.eulerAngles.y, positon_01_of_Progress_05.eulerAngles.z);
		}

	/// <summary>
	/// Box 5 places the pair at box 6's points.
	/// </summary>
	void change_for_boxCollider_05()
	{
		StartCoroutine (create_add_ai_car_for_boxCollider_05 ());
	}

		/// <summary>
		/// Box 6 sends the single car to box 7's point 01.
		/// </summary>
		void change_for_boxCollider_06()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_07.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_07.eulerAngles.x, positon_01_of_Progress_07.eulerAngles.y, positon_01_of_Progress_07.eulerAngles.z);

		}

	/// <summary>
	/// Box 7 places the pair at box 8's points.
	/// </summary>
	void change_for_boxCollider_07()
	{
		StartCoroutine (create_add_ai_car_for_boxCollider_07 ());
	}

		/// <summary>
		/// Box 8 sends the single car to box 9's point 01.
		/// </summary>
		void change_for_boxCollider_08()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_09.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_09.eulerAngles.x, positon_01_of_Progress_09.eulerAngles.y, positon_01_of_Progress_09.eulerAngles.z);
		}

	/// <summary>
	/// Box 9 places the pair at box 10's points.
	/// </summary>
	void change_for_boxCollider_09()
	{
		StartCoroutine (create_add_ai_car_for_boxCollider_09 ());
	}

		/// <summary>
		/// Box 10 sends the single car to box 11's point 01.
		/// </summary>
		void change_for_boxCollider_10()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_11.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_11.eulerAngles.x, positon_01_of_Progress_11.eulerAngles.y, positon_01_of_Progress_11.eulerAngles.z);
		}

	/// <summary>
	/// Box 11 places the pair at box 12's points.
	/// </summary>
	void change_for_boxCollider_11()
	{
		StartCoroutine (create_add_ai_car_for_boxCollider_11 ());
	}

		/// <summary>
		/// Box 12 sends the single car to box 13's point 01.
		/// </summary>
		void change_for_boxCollider_12()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_13.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_13.eulerAngles.x, positon_01_of_Progress_13.eulerAngles.y, positon_01_of_Progress_13.eulerAngles.z);
		}

	/// <summary>
	/// Box 13 places the pair at box 14's points.
	/// </summary>
	void change_for_boxCollider_13()
	{
		StartCoroutine (create_add_ai_car_for_boxCollider_13 ());
	}

		/// <summary>
		/// Box 14 sends the single car to box 15's point 01, the last spawn target.
		/// </summary>
		void change_for_boxCollider_14()
		{
			car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
			
			car_in_Progress_01.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
			car_in_Progress_01.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
			
			car_in_Progress_01.transform.position = positon_01_of_Progress_15.position;
			car_in_Progress_01.transform.eulerAngles = new Vector3(positon_01_of_Progress_15.eulerAngles.x, positon_01_of_Progress_15.eulerAngles.y, positon_01_of_Progress_15.eulerAngles.z);
		}

	void change_for_boxCollider_15()
	{
		//do nothing
	}

	//增加 AI小车 累车
	IEnumerator create_add_ai_car_for_boxCollider_03()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);

		// current_waypoint_value is read here, after the 0.3 s wait, so a change made during the
		// wait takes effect.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		// The first pair car goes to box 4's point 01.
		car_01_in_Progress_02.transform.position = positon_01_of_Progress_04.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_04.eulerAngles.x, positon_01_of_Progress_04.eulerAngles.y, positon_01_of_Progress_04.eulerAngles.z);
		
		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);
		
		// This runs 4.3 s after the trigger. It uses the current car_02_in_Progress_02 reference
		// and waypoint value.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		// The second car takes box 4's point 02, beside the first.
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_04.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_04.eulerAngles.x, positon_02_of_Progress_04.eulerAngles.y, positon_02_of_Progress_04.eulerAngles.z);
	}

	//第二段 赛道 结束 出现 ai 小车
	IEnumerator create_add_ai_car_for_boxCollider_05()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);
		
		// This is the same two-step sequence as the box 3 coroutine, shifted to box 6's points:
		// point 01 at 0.3 s.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_01_in_Progress_02.transform.position = positon_01_of_Progress_06.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_06.eulerAngles.x, positon_01_of_Progress_06.eulerAngles.y, positon_01_of_Progress_06.eulerAngles.z);
		
		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);
		
		// At 4.3 s the second car is stopped and moved.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_06.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_06.eulerAngles.x, positon_02_of_Progress_06.eulerAngles.y, positon_02_of_Progress_06.eulerAngles.z);
	}

	//第三段 赛道 结束 出现 ai 小车
	IEnumerator create_add_ai_car_for_boxCollider_07()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);
		
		// This is the box 7 coroutine; the first car goes to box 8's point 01 at 0.3 s.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_01_in_Progress_02.transform.position = positon_01_of_Progress_08.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_08.eulerAngles.x, positon_01_of_Progress_08.eulerAngles.y, positon_01_of_Progress_08.eulerAngles.z);
		
		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);
		
		// At 4.3 s the second car goes to box 8's point 02.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_08.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_08.eulerAngles.x, positon_02_of_Progress_08.eulerAngles.y, positon_02_of_Progress_08.eulerAngles.z);
	}

	//第四段 赛道 结束 出现 ai 小车
	IEnumerator create_add_ai_car_for_boxCollider_09()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);
		
		// This is the box 9 coroutine; the first car goes to box 10's point 01 after 0.3 s.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_01_in_Progress_02.transform.position = positon_01_of_Progress_10.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_10.eulerAngles.x, positon_01_of_Progress_10.eulerAngles.y, positon_01_of_Progress_10.eulerAngles.z);
		
		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);
		
		// At 4.3 s the second car goes to box 10's point 02.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_10.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_10.eulerAngles.x, positon_02_of_Progress_10.eulerAngles.y, positon_02_of_Progress_10.eulerAngles.z);
	}

	//第五段 赛道 结束 出现 ai 小车
	IEnumerator create_add_ai_car_for_boxCollider_11()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);
		
		// This is the box 11 coroutine; the first car goes to box 12's point 01 after 0.3 s.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_01_in_Progress_02.transform.position = positon_01_of_Progress_12.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_12.eulerAngles.x, positon_01_of_Progress_12.eulerAngles.y, positon_01_of_Progress_12.eulerAngles.z);
		
		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);
		
		// At 4.3 s the second car goes to box 12's point 02.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;
		
		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);
		
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_12.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_12.eulerAngles.x, positon_02_of_Progress_12.eulerAngles.y, positon_02_of_Progress_12.eulerAngles.z);
	}

	//第六段 赛道 结束 出现 ai 小车
	IEnumerator create_add_ai_car_for_boxCollider_13()
	{
		//制造 延迟 现出效果
		yield return new WaitForSeconds(0.3f);

		// This is the box 13 coroutine, the last pair move; the first car goes to box 14's point
		// 01 after 0.3 s.
		car_01_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;

		car_01_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_01_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		car_01_in_Progress_02.transform.position = positon_01_of_Progress_14.position;
		car_01_in_Progress_02.transform.eulerAngles = new Vector3(positon_01_of_Progress_14.eulerAngles.x, positon_01_of_Progress_14.eulerAngles.y, positon_01_of_Progress_14.eulerAngles.z);

		//制造 延迟 现出效果
		yield return new WaitForSeconds(4f);

		// At 4.3 s the second car gets the box's waypoint value and is stopped.
		car_02_in_Progress_02.GetComponent<AIDriverController>().currentWaypoint = current_waypoint_value;

		car_02_in_Progress_02.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,0.0f,0.0f);
		car_02_in_Progress_02.GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f,0.0f,0.0f);

		// The second car takes box 14's point 02, finishing the pair placement.
		car_02_in_Progress_02.transform.position = positon_02_of_Progress_14.position;
		car_02_in_Progress_02.transform.eulerAngles = new Vector3(positon_02_of_Progress_14.eulerAngles.x, positon_02_of_Progress_14.eulerAngles.y, positon_02_of_Progress_14.eulerAngles.z);
	}
}
