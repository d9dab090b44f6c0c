/*
 * Runs one race scene. Start finds the shared manager through the object tagged "ALL_game_SOUND"
 * and reaches the UI panels through it. It spawns the chosen player car and wires it into the
 * camera, minimap and button panel. Then it either freezes every car for the countdown or, while
 * the tutorial is unfinished, removes the five AI cars. Update does the loading-to-countdown step
 * on the first frame, and once canCount_gameTime000 is true it counts race time and releases the
 * cars a single time. Every frame it recomputes the player's rank from lap and progress counters
 * held in the public arrays. The restart methods put positions, timers, flags and delayed
 * coroutines back to their start state, and the finish records collect names and times for the
 * result panel.
 */
using System.Collections;
using UnityEngine;

public class scene01_control_net : MonoBehaviour
{
	public totalALL_net total_ALL_net;
	public Panel_result Panel_Result;
	public bool hasOnce;
	public Car_btn_contrl_net car_btn_contrl;
	/// <summary>
	/// Finish flags per AI car; unfreeze_AIcars skips any car whose flag is set, and the tutorial
	/// path sets indices 0–4 so those cars are not looked for.
	/// </summary>
	public bool[] AI_car_hasFinish = new bool[6];
	public bool[] AI_car_hasRespawn = new bool[6];
	/// <summary>
	/// The five AI cars, indexed 0–4 by every loop here; transform_AI_bornPoint[i] is the start
	/// pose of AI_car[i].
	/// </summary>
	public GameObject[] AI_car = new GameObject[5];
	public Transform[] transform_AI_bornPoint = new Transform[5];
	public Transform[] car_born_position = new Transform[6];
	/// <summary>
	/// Indexed by the chosen car number; create_CarPlayer_02 uses indices 1–9.
	/// </summary>
	public Transform[] Player_car_bornPoints = new Transform[10];
	private startMatch start_match;
	private Transform carPlayer_transform;
	private SmoothFollow smoothfollow;

	/// <summary>
	/// Gate for time counting and the one-time car release in Update; reset_gameTime_parameter
	/// clears it and nothing in this class sets it true.
	/// </summary>
	public bool canCount_gameTime000;
	/// <summary>
	/// True until the first count_GameTime call, which then records the start time and triggers the
	/// tutorial check; reset_gameTime_parameter sets it true again.
	/// </summary>
	public bool canCount_gameTime = true;
	public float last_tempor_time1;
	public float tempor_time2;
	public float gameDuration;
	public float gameDuration_01;
	private UILabel game_time_UILabel;
	/// <summary>
	/// Progress within the current lap for each AI car, compared with player_already_Value in
	/// get_player_ranking when laps are equal.
	/// </summary>
	public int[] AI_Current_already_Value = new int[5];
	public int[] AI_Current_lap = new int[5];
	public int player_already_Value;
	/// <summary>
	/// Static, so the value is shared by every instance and outlives this object until
	/// initial_AI_parameter resets it.
	/// </summary>
	public static int player_Current_lap;
	public int player_current_rank=1;
	private camer_mini_map camer_Mini_Map;
	public bool is_being_game_tutorial;
	
	public int waypoint_value_01=1;
	public int waypoint_value_02=1;
	public int waypoint_value_03=1;
	public GameObject add_ai_01;
	public GameObject add_ai_02;
	public GameObject add_ai_03;
	public GameObject[] ai_add_trigger_ctrl___obj;
	public Transform Position___001_add_ai;
	public Transform Position___002_add_ai;
	public Transform Position___003_add_ai;
	public bool show_once_lastLap_tip;
	
	public bool[] print_has = new bool[50];
	private float time_interval = 9;
	/// <summary>
	/// Six finish slots, filled in finish order by record_data or record_data2 and handed to the
	/// result panel as a pair of arrays.
	/// </summary>
	private string[] Finishname = new string[6];
	private string[] Finishgametime = new string[6];

	/// <summary>
	/// Silver picked up in this race, turned into gold in assign_sliver_value and cleared on
	/// restart.
	/// </summary>
	public int sliver_count;
	public GameObject total_sliver;

	public GameObject Player_car;
	/// <summary>
	/// Lets Update call unfreeze_All_cars only once per race; both restart methods set it back to
	/// true.
	/// </summary>
	public bool can_unFreeze_AIcars = true; 
	float rigidbody_velocity;
	public GameObject player_car_01_prefabs_new;
	public GameObject player_car_02_prefabs_new;
	public GameObject player_car_03_prefabs_new;
	public GameObject player_car_04_prefabs_new;
	public GameObject player_car_05_prefabs_new;
	public GameObject player_car_06_prefabs_new;
	public GameObject player_car_07_prefabs_new;
	public GameObject player_car_08_prefabs_new;
	public GameObject player_car_09_prefabs_new;
	int num;
	/// <summary>
	/// Next free finish slot, kept at 5 or below by the record methods.
	/// </summary>
	public int currentFinish_index;


	public bool[] has_create_add_ai=new bool[5];
	public bool[] trigger_add_ai=new bool[50];
	#region Unity Methods
	// Use this for initialization
	void Start()
	{
		// The manager must be found first, because every other panel reference below is reached
		// through it.
		total_ALL_net=GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>();
		Panel_Result=total_ALL_net.Panel_result.GetComponent<Panel_result>();
		car_btn_contrl=total_ALL_net.Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
		game_time_UILabel=car_btn_contrl.game_time_label.GetComponent<UILabel>();
		start_match=total_ALL_net.Panel_gameStart.GetComponent<startMatch>();
		start_match.assign_scene01_control_net(this);
		// Player_car must exist before prepare_01 and the freeze calls, which all dereference it.
		create_CarPlayer_02(chooseCar03.current_showCar);
		prepare_01_for_after_create_CarPlayer(Player_car);

		// With the tutorial finished, every car is frozen for the countdown; otherwise only the
		// player is frozen and the AI cars are destroyed.
		if(totalALL_net.has_finish_tutorial==1)
		{
			freeze_All_cars();
		}
		else
		{
			 Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			destroy_AI_car_for_tutorial();
		}	
		// Sets the staggered starting progress values, so the player starts at rank 1.
		initial_AI_parameter();
		
		GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_as_btn>().btn_reset_auto_scale_of___danqi_show();	
		// The added AI cars are only created outside the tutorial, and they are frozen again here
		// because freeze_All_cars ran before they existed.
		if(totalALL_net.has_finish_tutorial==1)
		{
			create_all___add_ai_cars();
			freeze_all___add_ai();
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Runs prepare_02 on the first frame only; neither restart clears hasOnce, so a restart
		// does not repeat it.
		if(hasOnce==false)
		{
			hasOnce=true;
			prepare_02_for_after_create_CarPlayer();
		}
		game_time_UILabel.text=tool_type01.GameTime_from_float_to_string(gameDuration);

		if(canCount_gameTime000)
		{
			count_GameTime();
			// Releases the cars on the first counting frame, and can_unFreeze_AIcars keeps that
			// from happening again.
			if(can_unFreeze_AIcars==true)
			{
				unfreeze_All_cars();
				can_unFreeze_AIcars = false;
			}
		}
		player_current_rank=get_player_ranking();
		car_btn_contrl.Control_show_Rank_label(player_current_rank);
		// One-time achievement: the flag is still 0, rank and placement are both 1, progress is at
		// least 3 and speed is above 125. It adds 50 money and saves both values under keys
		// prefixed by the login name, and setting the flag to 1 stops it from firing again.
		if(totalALL_net.first_get_first==0 && player_current_rank==1)
		{
			if(totalALL_net.playerCar_current_PaiMing==1)
			{
				if(player_already_Value>=3)
				{
					rigidbody_velocity=Player_car.GetComponent<handle_other_things>().car_speed;
					if(rigidbody_velocity>125)
					{
						GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(2);
						totalALL_net.first_get_first=1;
						totalALL_net.your_money += 50;
						PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_first_get_first",1);	
            			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",totalALL_net.your_money);
   						PlayerPrefs.Save();
					}
				}
			}
		}
	}

	/// <summary>
	/// Spawns the first added AI car one frame-ish delay later through a coroutine; the 02 and 03
	/// variants differ only in prefab, waypoint and assign method.
	/// </summary>
	public void create_add_AI_01()
	{
		StartCoroutine(create_add_ai_01());
	}

	public void create_add_AI_02()
	{
		StartCoroutine(create_add_ai_02());
	}

	public void create_add_AI_03()
	{
		StartCoroutine(create_add_ai_03());
	}

	/// <summary>
	/// Instantiates at the prefab's own pose, sets its starting waypoint and registers the car with
	/// every trigger controller in ai_add_trigger_ctrl___obj.
	/// </summary>
	IEnumerator create_add_ai_01()
	{
		yield return new WaitForSeconds(0.01f);

		GameObject obj_car=(GameObject)Instantiate(add_ai_01);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_01;

		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_01(obj_car);	
		}
	}

	IEnumerator create_add_ai_02()
	{
		yield return new WaitForSeconds(0.01f);

		GameObject obj_car=(GameObject)Instantiate(add_ai_02);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_02;

		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_02(obj_car);	
		}
	}

	IEnumerator create_add_ai_03()
	{
		yield return new WaitForSeconds(0.01f);

		GameObject obj_car=(GameObject)Instantiate(add_ai_03);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_03;

		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_03(obj_car);	
		}
	}

	/// <summary>
	/// Spawns all three added AI cars at once at their fixed start transforms, each with its
	/// waypoint and registered with every trigger controller.
	/// </summary>
	private void create_all___add_ai_cars()
	{
		GameObject obj_car;

		obj_car=(GameObject)Instantiate(add_ai_01,Position___001_add_ai.position,Position___001_add_ai.rotation);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_01;
		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_01(obj_car);	
		}

		obj_car=(GameObject)Instantiate(add_ai_02,Position___002_add_ai.position,Position___002_add_ai.rotation);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_02;
		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_02(obj_car);	
		}

		obj_car=(GameObject)Instantiate(add_ai_03,Position___003_add_ai.position,Position___003_add_ai.rotation);
		obj_car.GetComponent<AIDriverController>().currentWaypoint=waypoint_value_03;
		for(int i=0;i<ai_add_trigger_ctrl___obj.Length;i++)
		{
			ai_add_trigger_ctrl___obj[i].GetComponent<ai_add_trigger_ctrl>().assign_car_03(obj_car);	
		}
	}

	void OnGUI()
	{

	}
	#endregion

	#region Reset_parameter
	/// <summary>
	/// Full restart after a race with AI cars: it stops the delayed coroutines, resets flags,
	/// positions, progress, time and the UI, then freezes everything for a new countdown.
	/// </summary>
	public void Reset_all_things_for_Restart()
	{
		StopCoroutine("set_AIRespawnController_active");	//上一局开赛时的延时设置, 不能落到重新开始的这一局
		StopCoroutine("set_AIDriverMotor_torque");
		sliver_count=0;
		// Reactivates all silver pickups under total_sliver, since sliver_count starts again from
		// zero.
		total_sliver.SetActiveRecursively(true);

		reset_check_hasFinish();
		reset_check_hasRespawn();
		reset_AI_car_RespawnTime();
		
		reStart_all_cars_position();

		initial_AI_parameter();
		totalALL_net.playerCar_current_PaiMing=1;
		currentFinish_index=0;

		reset_gameTime_parameter();
		// Re-arms the one-time release in Update for the new race.
		can_unFreeze_AIcars = true;
		total_ALL_net.reset_for_gameStart_countNumber();
		// Freezing also restores the AI start torques of 200/150/100 that set_AIDriverMotor_torque
		// raised to 280.
		freeze_All_cars();
		reSet_AIcar_currentWaypoint();
		Player_car.GetComponent<Acceleration_net>().reset_parameter();
		Player_car.GetComponent<camera_distance_gradient>().reset_for_restart();
		test_box_collider_trigger_net.is_resetCarPosition=false;
		Player_car.GetComponent<NewDriving_net>().reset_parameter();
		car_btn_contrl.Camera_reset();
		car_btn_contrl.resetParameter_02();
		car_btn_contrl.contrl_show_on_enter();
		car_btn_contrl.resetParameter_for_control_danqi_show();
		GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_as_btn>().btn_reset_auto_scale_of___danqi_show();
		show_once_lastLap_tip=false;
		reset_motor_of_Player_car_for_replay_game();
		reset_NewDriving();

		reset___trigger_add_ai();
		// Only the first trigger controller receives the restart reset.
		ai_add_trigger_ctrl___obj[0].GetComponent<ai_add_trigger_ctrl>().reset_add_ai_car_for_reStart();

		car_btn_contrl.reset_Tutorial_current_step();
	}

	/// <summary>
	/// Asks each of the five AI cars to choose a new display name.
	/// </summary>
	public void change_AI_car_Names()
	{
		for(int i=0;i<=4;i++)
		{
			AI_car[i].GetComponent<handle_AI_car_name>().decide_car_Name_02();
		}
	}

	/// <summary>
	/// Restart for the tutorial: there are no AI cars to move or freeze, so only the player car,
	/// time and UI are reset and the player is frozen.
	/// </summary>
	public void Reset_all_things_for_Restart_for_tutorial()
	{
		reStart_Position_CarPlayer(chooseCar03.current_showCar);
		initial_AI_parameter();
		totalALL_net.playerCar_current_PaiMing=1;
		currentFinish_index=0;

		reset_gameTime_parameter();
		can_unFreeze_AIcars = true;
		total_ALL_net.reset_for_gameStart_countNumber();
		Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		Player_car.GetComponent<Acceleration_net>().reset_parameter();
		Player_car.GetComponent<camera_distance_gradient>().reset_for_restart();
		test_box_collider_trigger_net.is_resetCarPosition=false;
		
		Player_car.GetComponent<NewDriving_net>().reset_parameter();
		car_btn_contrl.Camera_reset();
		car_btn_contrl.resetParameter_02();
		car_btn_contrl.contrl_show_on_enter();
		car_btn_contrl.resetParameter_for_control_danqi_show();
		GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_as_btn>().btn_reset_auto_scale_of___danqi_show();
		show_once_lastLap_tip=false;
		reset_motor_of_Player_car_for_replay_game();
		reset_NewDriving();
		
		car_btn_contrl.reset_Tutorial_current_step();
	}

	public void reset_motor_of_Player_car_for_replay_game()
	{
		Player_car.GetComponent<NewDriving_net>().reset_motor_for_replay_game();
	}

	public void disable_NewDriving()
	{
		Player_car.GetComponent<NewDriving_net>().enabled=false;	
	}

	public void reset_NewDriving()
	{
		Player_car.GetComponent<NewDriving_net>().enabled=true;	
	}

	/// <summary>
	/// Leaving the race: it detaches the minimap, turns its camera off, clears the time and
	/// disables the main camera, and the manager's second listener routine takes over audio.
	/// </summary>
	public void do_things_for_quit_GameRace()
	{
		camer_Mini_Map.Dis_assignValue();
		total_ALL_net.Camera_small_map.GetComponent<Camera>().enabled=false;
		
		reset_gameTime_parameter();
		
		Player_car.GetComponent<Acceleration_net>().disable_AudioListener_of_toggle_Camera();

		total_ALL_net.MainCamera.SetActive(false);
		total_ALL_net.control_audio_listener_02();
	}

	public void check_show_current_Lap_label()
	{
		car_btn_contrl.control_show_current_Lap_label(player_Current_lap);
	}

	/// <summary>
	/// Clears all six finish flags, including the ones the tutorial path set.
	/// </summary>
	public void reset_check_hasFinish()
	{
		for(int i=0;i<AI_car_hasFinish.Length;i++)
		{
			AI_car_hasFinish[i]=false;
		}
	}

	public void reset_check_hasRespawn()
	{
		for(int i=0;i<AI_car_hasRespawn.Length;i++)
		{
			AI_car_hasRespawn[i]=false;
		}
	}

	/// <summary>
	/// Gives each AI car a respawn delay of 4 seconds again.
	/// </summary>
	public void reset_AI_car_RespawnTime()
	{
		for(int i=0;i<AI_car.Length;i++)
		{
			AI_car[i].GetComponent<AIRespawnController>().timeTillRespawn=4f;
		}
	}

	/// <summary>
	/// Moves the player to the born point of chooseCar03.current_showCar, copying position and
	/// Euler rotation.
	/// </summary>
	private void reStart_Position_CarPlayer(int Current_ShowCar)
	{
		Player_car.transform.position=new Vector3(Player_car_bornPoints[chooseCar03.current_showCar].position.x,Player_car_bornPoints[chooseCar03.current_showCar].position.y,Player_car_bornPoints[chooseCar03.current_showCar].position.z);
		Player_car.transform.rotation=Quaternion.Euler(Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.x,Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.y,Player_car_bornPoints[chooseCar03.current_showCar].rotation.eulerAngles.z);
		switch(totalALL_net.Car_Volume[chooseCar03.current_showCar])
		{
			case 1:
			{
				break;
			}

			case 2:
			{
				break;
			}
			
			case 3:
			{
				break;
			}
			
			case 4:
			{
				break;
			}

			case 5:
			{
				break;
			}
			
			default:
			{
				break;
			}
		}
		// Zeroes both velocities so momentum from the last race does not carry into the new start.
		Player_car.GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
		Player_car.GetComponent<Rigidbody>().velocity=Vector3.zero;		
	}

	/// <summary>
	/// Puts AI_car[i] back on transform_AI_bornPoint[i] for i from 0 to 4.
	/// </summary>
	private void reStart_Position_AIcars()
	{
		for(int i=0;i<=4;i++)
		{
			AI_car[i].transform.position=new Vector3(transform_AI_bornPoint[i].position.x,transform_AI_bornPoint[i].position.y,transform_AI_bornPoint[i].position.z);
			AI_car[i].transform.rotation=Quaternion.Euler(transform_AI_bornPoint[i].rotation.eulerAngles.x,transform_AI_bornPoint[i].rotation.eulerAngles.y,transform_AI_bornPoint[i].rotation.eulerAngles.z);
		}
	}

	public void reStart_all_cars_position()
	{
		reStart_Position_CarPlayer(chooseCar03.current_showCar);
		reStart_Position_AIcars();
	}

	/// <summary>
	/// Waypoint 0 makes each AI car follow the route from its beginning again.
	/// </summary>
	public void reSet_AIcar_currentWaypoint()
	{
		for(int i=0;i<=4;i++)
		{
			AI_car[i].GetComponent<AIDriverController>().currentWaypoint=0;
		}
	}

	/// <summary>
	/// Locks all five AI cars, disables their respawn and motor, and sets uneven start torques: car
	/// 0 gets 200, cars 1–3 get 150 and car 4 gets 100.
	/// </summary>
	public void freeze_AIcars()
	{
		for(int i=0;i<=4;i++)
		{
			AI_car[i].GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			AI_car[i].GetComponent<AIRespawnController>().enabled=false;
			AI_car[i].GetComponent<AIDriverMotor>().enabled=false;
		}

		AI_car[0].GetComponent<AIDriverMotor>().torque=200;
		AI_car[1].GetComponent<AIDriverMotor>().torque=150;
		AI_car[2].GetComponent<AIDriverMotor>().torque=150;
		AI_car[3].GetComponent<AIDriverMotor>().torque=150;
		AI_car[4].GetComponent<AIDriverMotor>().torque=100;		 
	}

	private void destroy_AI_car_for_tutorial()
	{
		for(int i=0;i<=4;i++)
		{
			Destroy(AI_car[i]);
			AI_car_hasFinish[i]=true;//教学里没有电脑车: 完赛时不再找它们
		}
	}


	/// <summary>
	/// Like freeze_AIcars, but the motor stays enabled and the torque is left unchanged.
	/// </summary>
	public void freeze_AIcars_type_original()
	{
		for(int i=0;i<=4;i++)
		{
			AI_car[i].GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			AI_car[i].GetComponent<AIRespawnController>().enabled=false;
		}
	}

	/// <summary>
	/// Frees only the AI cars that have not finished and enables their motors.
	/// </summary>
	public void unfreeze_AIcars()
	{
		for(int i=0;i<=4;i++)
		{
			if(AI_car_hasFinish[i])
			{
				continue;
			}
			AI_car[i].GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
			AI_car[i].GetComponent<AIDriverMotor>().enabled=true;
		}
		// Started by name so that StopCoroutine with the same string in
		// Reset_all_things_for_Restart can cancel them.
		StartCoroutine("set_AIRespawnController_active");
		StartCoroutine("set_AIDriverMotor_torque");
	}

	/// <summary>
	/// In the tutorial the AI cars are gone, so only the player car is locked.
	/// </summary>
	public void freeze_All_cars()
	{
		if(totalALL_net.has_finish_tutorial==1)
		{
			freeze_AIcars();
			Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			freeze_all___add_ai();
		}
		else
		{
			Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		}	
	}

	public void freeze_All_cars_02()
	{
		freeze_AIcars_type_original();
		Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
	}
	
	/// <summary>
	/// Respawn handling turns on 2 seconds after release, so freshly released cars are not
	/// respawned at the start.
	/// </summary>
	IEnumerator set_AIRespawnController_active()
	{
		yield return new WaitForSeconds(2f);
		for(int i=0;i<=4;i++)
		{
			AI_car[i].GetComponent<AIRespawnController>().enabled=true;
		}
	}

	/// <summary>
	/// 3 seconds after release every AI car gets torque 280, which evens out the 100–200 start
	/// values from freeze_AIcars.
	/// </summary>
	IEnumerator set_AIDriverMotor_torque()
	{
		yield return new WaitForSeconds(3f);
		AI_car[0].GetComponent<AIDriverMotor>().torque=280;
		AI_car[1].GetComponent<AIDriverMotor>().torque=280;
		AI_car[2].GetComponent<AIDriverMotor>().torque=280;
		AI_car[3].GetComponent<AIDriverMotor>().torque=280;
		AI_car[4].GetComponent<AIDriverMotor>().torque=280;
	}

	public void unfreeze_player_car()
	{
		Player_car.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
	}

	/// <summary>
	/// Mirrors freeze_All_cars: outside the tutorial it frees the main AI cars, the player and the
	/// added AI cars, and inside it frees only the player.
	/// </summary>
	public void unfreeze_All_cars()
	{
		
		if(totalALL_net.has_finish_tutorial==1)
		{
			unfreeze_AIcars();
			unfreeze_player_car();
			unfreeze_all___add_ai();
		}
		else
		{
			unfreeze_player_car();
		}
	}
	#endregion

	#region Prepare_01
	/// <summary>
	/// Wires the new car into the button panel, the start controller, the minimap and the follow
	/// camera, then hands this controller to the button panel.
	/// </summary>
	void prepare_01_for_after_create_CarPlayer(GameObject Local_car)
	{
		car_btn_contrl.assign_NewDriving_of_local_Car(Local_car);
		start_match.assign_Acceleration_of_local_Car(Local_car);

		camer_Mini_Map=	total_ALL_net.Camera_small_map.GetComponent<camer_mini_map>();
		camer_Mini_Map.assignValue(Local_car);
		total_ALL_net.Camera_small_map.GetComponent<Camera>().enabled=true;
		total_ALL_net.MainCamera.SetActive(true);
		total_ALL_net.control_audio_listener_01();
		
		carPlayer_transform=Local_car.transform;
		smoothfollow=total_ALL_net.MainCamera.GetComponent<SmoothFollow>();
		
		// The camera follows the car's own camera target at distance 3 and height 1.
		smoothfollow.target=Local_car.GetComponent<camera_distance_gradient>().Target_for_camera;
		smoothfollow.distance=3;
		smoothfollow.height=1;

		car_btn_contrl.assign_scene01_control_net(this);

	}

	/// <summary>
	/// Called once from Update: it hides loading, restarts the countdown and shows the game
	/// buttons.
	/// </summary>
	void prepare_02_for_after_create_CarPlayer()
	{
		hide_loading_Panel();
		gameStart_countNumber();
		show_Panel_gameBtn();
	}

	void hide_loading_Panel()
	{
		total_ALL_net.Panel_loading.SetActiveRecursively(false);
	}
	
	void gameStart_countNumber()
	{
		total_ALL_net.reset_for_gameStart_countNumber();
	}
	
	void show_Panel_gameBtn()
	{
		total_ALL_net.Panel_gameBtn.SetActiveRecursively(true);
		car_btn_contrl.contrl_show_on_enter();
		car_btn_contrl.resetParameter();
	}
	#endregion

	#region Create CarPlayer
	/// <summary>
	/// Car numbers 1–9 select the prefab and born point with the same number; any other value
	/// leaves Player_car unassigned.
	/// </summary>
	private void create_CarPlayer_02(int Current_ShowCar)
	{
		switch (Current_ShowCar)
		{
			case 1:
			{
				Player_car=(GameObject)Instantiate(player_car_01_prefabs_new,Player_car_bornPoints[1].position,Player_car_bornPoints[1].rotation);
				break;
			}
			
			case 2:
			{
				Player_car=(GameObject)Instantiate(player_car_02_prefabs_new, Player_car_bornPoints[2].position,Player_car_bornPoints[2].rotation);
				break;
			}
			case 3:
			{
				Player_car=(GameObject)Instantiate(player_car_03_prefabs_new, Player_car_bornPoints[3].position,Player_car_bornPoints[3].rotation);
				break;
			}
			case 4:
			{
				Player_car=(GameObject)Instantiate(player_car_04_prefabs_new, Player_car_bornPoints[4].position,Player_car_bornPoints[4].rotation);
				break;
			}
			case 5:
			{
				Player_car=(GameObject)Instantiate(player_car_05_prefabs_new, Player_car_bornPoints[5].position,Player_car_bornPoints[5].rotation);
				break;
			}
			
			case 6:
			{
				Player_car=(GameObject)Instantiate(player_car_06_prefabs_new, Player_car_bornPoints[6].position,Player_car_bornPoints[6].rotation);
				break;
			}
			
			case 7:
			{
				Player_car=(GameObject)Instantiate(player_car_07_prefabs_new, Player_car_bornPoints[7].position,Player_car_bornPoints[7].rotation);
				break;
			}

			case 8:
			{
				Player_car=(GameObject)Instantiate(player_car_08_prefabs_new, Player_car_bornPoints[8].position,Player_car_bornPoints[8].rotation);
				break;
			}
			
			case 9:
			{
				Player_car=(GameObject)Instantiate(player_car_09_prefabs_new, Player_car_bornPoints[9].position,Player_car_bornPoints[9].rotation);
				break;
			}
		}	
	}
	#endregion

	#region get player ranking
	/// <summary>
	/// AI progress starts at -1 down to -5 and the player's at -1, with all laps at 0. The player
	/// loses no comparison (-1 &lt; -1 is false), so the rank is 1.
	/// </summary>
	public void initial_AI_parameter()
	{
		AI_Current_already_Value[0]=-1;
		AI_Current_already_Value[1]=-2;
		AI_Current_already_Value[2]=-3;
		AI_Current_already_Value[3]=-4;
		AI_Current_already_Value[4]=-5;

		player_already_Value=-1;

		for(int i=0;i<=4;i++)
		{
			AI_Current_lap[i]=0;
		}
		player_Current_lap=0;
		player_current_rank=1;
	}

	/// <summary>
	/// Rank is 1 plus each AI car on a higher lap, or on the same lap with a strictly higher
	/// progress value; ties do not count. Example: the player is on lap 1 with progress 4, AI laps
	/// are [1,1,0,2,1] and progress values are [5,3,9,0,4]. Cars 0 and 3 count, so the rank is 3.
	/// </summary>
	public int get_player_ranking()
	{
		int paiwei=1;
		for(int i=0;i<=4;i++)
		{
			if(player_Current_lap<AI_Current_lap[i])
			{
				paiwei=paiwei+1;
			}

			else if(player_Current_lap==AI_Current_lap[i])
			{
				if(player_already_Value<AI_Current_already_Value[i])
				{
					paiwei=paiwei+1;
				}
			}
		}
		return paiwei;
	}

	private void print_position()
	{

	}
	#endregion

	#region Game time
	/// <summary>
	/// Uses realtimeSinceStartup, so the time does not follow Time.timeScale.
	/// </summary>
	private void count_GameTime()
	{
		if(canCount_gameTime==true)
		{
			canCount_gameTime=false;
			last_tempor_time1=Time.realtimeSinceStartup;
			trigger_game_tutorial();
		}

		// In states 999, 998 and 997 the start time is moved forward every frame, so gameDuration
		// stays where it was; if it was 42.5, it reads 42.5 until counting resumes from there.
		if(totalALL_net.state_Value==999||totalALL_net.state_Value==998||totalALL_net.state_Value==997)
		{
			last_tempor_time1=Time.realtimeSinceStartup-gameDuration;
		}
	
		tempor_time2=Time.realtimeSinceStartup;
		gameDuration=tempor_time2-last_tempor_time1;
	}

	/// <summary>
	/// Clears the gate so time stops counting until it is set again, and re-arms the start-time
	/// capture.
	/// </summary>
	public void reset_gameTime_parameter()
	{
		canCount_gameTime000=false;
		canCount_gameTime=true;
		last_tempor_time1=0;
		tempor_time2=0;
		gameDuration=0;
	}


	/// <summary>
	/// Stores a finisher's name and formatted time in the next slot. The index is clamped at 5, so
	/// after six records any further one overwrites slot 5.
	/// </summary>
	public void record_data(string AICar_name,float finishTime)
	{
		Finishname[currentFinish_index]=AICar_name;
		Finishgametime[currentFinish_index]=tool_type01.GameTime_from_float_to_string_02(finishTime);
		currentFinish_index=currentFinish_index+1;
		if(currentFinish_index>5)
		{
			currentFinish_index=5;
		}
	}

	/// <summary>
	/// Same as record_data, but the time arrives already formatted.
	/// </summary>
	public void record_data2(string AICar_name,string finishTime_string)
	{
		Finishname[currentFinish_index]=AICar_name;
		Finishgametime[currentFinish_index]=finishTime_string;
		currentFinish_index=currentFinish_index+1;
		if(currentFinish_index>5)
		{
			currentFinish_index=5;
		}
	}

	public void assign_show_Result_paiMing()
	{
		Panel_Result.assign_all_values(Finishname,Finishgametime);
	}

	/// <summary>
	/// One gold for every 10 silver, rounded up: 23 gives 3, 20 gives 2 and 0 gives 0. The gold is
	/// added to your_money and saved under the login-name key.
	/// </summary>
	public void assign_sliver_value()
	{
		int gold_count=sliver_count/10;
		int sliver_rest=sliver_count%10;
		if(sliver_rest>0)
		{
			gold_count=gold_count+1;
		}

		Panel_Result.assign___sliver_value(sliver_count,gold_count);
		totalALL_net.your_money +=gold_count;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+"_your_money",totalALL_net.your_money);
   		PlayerPrefs.Save();
	}

	#endregion

	#region Trigger
	/// <summary>
	/// Only runs when the tutorial is unfinished; the tutorial panel is reset 2 seconds later.
	/// </summary>
	public void trigger_game_tutorial()
	{
		if(totalALL_net.has_finish_tutorial==1)
		{
			return;
		}	 
		is_being_game_tutorial=true;
		StartCoroutine(show_tutorial());
	}

	IEnumerator show_tutorial()
	{
		yield return new WaitForSeconds(2f);
		total_ALL_net.Panel_tutorial.GetComponent<Panel_tutorial>().reset_all_parameters();
	}
	#endregion

	#region Add Car
	/// <summary>
	/// Clears all flags in trigger_add_ai for a new race.
	/// </summary>
	private void reset___trigger_add_ai()
	{
		for(int i=0;i<trigger_add_ai.Length;i++)
		{
			trigger_add_ai[i]=false;
		}	
	}

	/// <summary>
	/// Destroys every object tagged Progress_01_car through Progress_12_car.
	/// </summary>
	public void delete_all____ai()
	{
		for(int i=1;i<=12;i++)
		{
			delete_progress_at_index(i);
		}
	}

	/// <summary>
	/// Indices up to 9 get a leading zero: 7 gives "Progress_07_car" and 11 gives
	/// "Progress_11_car".
	/// </summary>
	private void delete_progress_at_index(int index)
	{
		GameObject[] ai_obj;
		if(index<=9)
		{
			ai_obj = GameObject.FindGameObjectsWithTag("Progress_0"+index+"_car");
		    if(ai_obj!=null)
		    {
		        foreach(GameObject s1 in ai_obj)
		        {
		            Destroy(s1);
		        }
		    }
		}
		
		if(index>=10)
		{
			ai_obj = GameObject.FindGameObjectsWithTag("Progress_"+index+"_car");
		    if(ai_obj!=null)
		    {
		        foreach(GameObject s1 in ai_obj)
		        {
		            Destroy(s1);
		        }
		    }
		}
	}

	/// <summary>
	/// Locks each object tagged belong_to_add_ai and disables its respawn; every such object needs
	/// a Rigidbody and an AIRespawnController.
	/// </summary>
	public void freeze_all___add_ai()
	{
		GameObject[] belong_to_add_ai;
		belong_to_add_ai = GameObject.FindGameObjectsWithTag("belong_to_add_ai");
	    if(belong_to_add_ai!=null)
	    {
	        foreach(GameObject s1 in belong_to_add_ai)
	        {
	           s1.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			   s1.GetComponent<AIRespawnController>().enabled=false;
	        }
	    }
	}

	/// <summary>
	/// Frees the same tagged objects and turns their respawn on at once, without the 2 second delay
	/// the main AI cars get.
	/// </summary>
	public void unfreeze_all___add_ai()
	{
		GameObject[] belong_to_add_ai;
		belong_to_add_ai = GameObject.FindGameObjectsWithTag("belong_to_add_ai");
	    if(belong_to_add_ai!=null)
	    {
	        foreach(GameObject s1 in belong_to_add_ai)
	        {
	           s1.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
			   s1.GetComponent<AIRespawnController>().enabled=true;
	        }
	    }
	}


	#endregion
}
