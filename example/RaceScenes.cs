// The start's race scenes, built in code as the Unity editor held them: the three race maps chooseCar03 loads
// ("rushan_data_new_ok 1", "dishini_data_ok", "beijing_data_ok"), the older Saidao* scenes chooseCar02 loads, and the empty
// "nullForSecne" (the UI root that survived the race shows the lobby again). Art is a blank placeholder: the track is boxes.
//
// Track (all three maps): a square loop on the ground (y = 0), 600 m long, driven clockwise seen from above (x east,
// z north): from the start line at (0,0,0) north to (0,0,75), east to (150,0,75), south to (150,0,-75), west to (0,0,-75),
// north back to the line.
// "s" below is the distance along the loop from the start line. Trigger boxes are cubes (edge in brackets) around the point.
//   checkpoints  box_collider__V (test_box_collider_trigger_net, value V; [12]), one each 50 m: checkpoint i (0..11) at
//       (0,0,0) (0,0,50) (25,0,75) (75,0,75) (125,0,75) (150,0,50) (150,0,0) (150,0,-50) (125,0,-75) (75,0,-75) (25,0,-75) (0,0,-50);
//       checkpoint 0 (V = 0) is also the lap line (check_lap_add). V rises evenly from 0 to the map's lap_add_need_already_Value
//       (chooseCar03: 183, 310, 165), reached only by checkpoint 11 (V = 183 * i / 11 rounded up on map 1: box_collider__0, __17,
//       __34, ... __167, __183); each step is under 35, so passing them in order counts, and a lap counts at the line only after
//       the whole loop)
//   finish_line (finish_trigger; [12]) (0,0,0), on the lap line
//   new_comer_trigger [4] (0,0,12)
//   coins gold_01..gold_09 (gold_trigger, tag money_trigger, under total_sliver; [2]):
//       (0,0,34) (0,0,38) (0,0,42)   (150,0,66) (150,0,62) (150,0,58)   (91,0,-75) (87,0,-75) (83,0,-75)
//   ai_add_trigger_ctrl_01..12 (ai_add_trigger_ctrl, boxCollider_trigger_index 1..12; [4]) at s = 25, 75, ..., 575:
//       01 (0,0,25)  02 (0,0,75)  03 (50,0,75)  04 (100,0,75)  05 (150,0,75)  06 (150,0,25)  07 (150,0,-25)  08 (150,0,-75)
//       09 (100,0,-75)  10 (50,0,-75)  11 (0,0,-75)  12 (0,0,-25)
//   trigger_for_loop_01 [4] (0,0,65) (check_type 1, for add_ai_01)   trigger_for_loop_02 [4] (40,0,75) (check_type 2, add_ai_02/03)
//   claw (trigger_of_claw; [6 wide, 40 high]) starts at (150,20,25), between two checkpoints, and sinks 5 m/s from the load (its
//       box reaches the ground for the first 8 s); it lifts the player's car and drops it at claw_drop_point (150,0,-35)
//   grid: AI_car1 (-3,0,-8)  AI_car2 (3,0,-8)  AI_car3 (-3,0,-14)  AI_car4 (3,0,-14)  AI_car5 (-3,0,-20); the player's car (3,0,-20),
//       all facing north; extra AI cars (add_ai_01..03) start ahead at s = 43, 88 and 83.
//   AI waypoints: waypoint_000..waypoint_319, one each 1.875 m from the start line; the extra AI cars' progress points
//       positon_01_of_Progress_NN at s = 45*NN - 2 (waypoint 24*NN just ahead), positon_02_of_Progress_NN 5 m behind it.
//   (waypoints and progress points are bare markers, switched off so `show` leaves them out; `move` still finds them)
// So a player drives a lap with: move player_car_0N_prefabs_new(Clone) 0 0 0, then 0 0 50, 25 0 75, ... 0 0 -50, 0 0 0 (N =
// the chosen car), a few frames at each; each pass of the line counts a lap (stagePass_need_lap 2 = start, one loop, finish).
// The cameras (MainCamera with SmoothFollow, Camera_small_map with camer_mini_map, Camera_NGUI with MotionBlur) belong to the
// lobby's UI root (FrontScenes), which totalALL_net names and which survives the load.
// Saidao scenes: the older single-player set on the same ground: the car PlayerCar (tag PlayerCar; NewDriving_net, Acceleration,
// onGui_invincible) at (0,0,-20), the HUD object Panel_car_btn (Car_btn_contrl), the claw claw_original (trigger_of_claw_original)
// at (0,20,60) with its drop point (0,0,100), the oil (need_alive_for_script) and spider launcher (onGui_spider).
using System.Reflection;
using UnityEngine;
using StandIn;

public static class RaceScenes
{
	static readonly string[] netScenes = { "rushan_data_new_ok 1", "dishini_data_ok", "beijing_data_ok" };
	static readonly string[] oldScenes = { "Saidao1_test_suc_ok", "Saidao1_R_test_suc_ok", "Saidao2_test_suc_ok", "Saidao2_R_test_suc_ok",
		"Saidao4_test_suc_ok", "Saidao4_R_test_suc_ok", "Saidao5_test_suc_ok", "Saidao5_R_test_suc_ok", "Saidao6_test_suc_ok",
		"Saidao6_R_test_suc_ok", "Saidao9_test_suc_ok", "Saidao9_R_test_suc_ok", "Saidao7_big_test_suc_ok", "Saidao8_big_test_suc_ok" };

	const int Waypoints = 320;
	const float LoopLength = 600f;
	static readonly int[] lapValues = { 183, 310, 165 };	// each map's lap_add_need_already_Value (chooseCar03)
	static readonly float[] coins = { 34, 38, 42, 234, 238, 242, 434, 438, 442 };

	public static void Register()
	{
		for (int m = 0; m < netScenes.Length; m++)
		{
			int lapValue = lapValues[m];
			Engine.RegisterScene(netScenes[m], () => SceneKit.Quiet(() => BuildNetRace(lapValue)));
		}
		foreach (string n in oldScenes) Engine.RegisterScene(n, () => SceneKit.Quiet(BuildOldRace));
		Engine.RegisterScene("nullForSecne", () => { });
	}

	// The point s metres along the loop and the heading there (degrees about y; 0 = north, +z).
	static Vector3 At(float s, out float yaw)
	{
		s = (s % LoopLength + LoopLength) % LoopLength;
		if (s < 75) { yaw = 0; return new Vector3(0, 0, s); }
		if (s < 225) { yaw = 90; return new Vector3(s - 75, 0, 75); }
		if (s < 375) { yaw = 180; return new Vector3(150, 0, 75 - (s - 225)); }
		if (s < 525) { yaw = 270; return new Vector3(150 - (s - 375), 0, -75); }
		yaw = 0;
		return new Vector3(0, 0, s - LoopLength);
	}

	static GameObject Point(string name, GameObject parent, Vector3 p, float yaw)
	{
		GameObject go = SceneKit.Obj(name, parent);
		go.transform.position = p;
		go.transform.eulerAngles = new Vector3(0, yaw, 0);
		return go;
	}

	static GameObject OnLoop(string name, GameObject parent, float s)
	{
		float yaw;
		Vector3 p = At(s, out yaw);
		return Point(name, parent, p, yaw);
	}

	// The claw's trigger box (6 wide, 40 high) at the claw, with the claw script T on it.
	static T ClawTrigger<T>(GameObject claw) where T : Component
	{
		GameObject trigger = SceneKit.Obj(typeof(T).Name, claw);
		trigger.transform.localPosition = Vector3.zero;	// at the claw (a new child keeps its world position)
		Box(trigger, new Vector3(6, 40, 6), true);
		return SceneKit.Add<T>(trigger);
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		BoxCollider b = SceneKit.Add<BoxCollider>(go);
		b.size = size;
		b.isTrigger = trigger;
		return b;
	}

	static GameObject Trigger(string name, GameObject parent, float s, float edge, string tag = null)
	{
		GameObject go = OnLoop(name, parent, s);
		if (tag != null) go.tag = tag;
		Box(go, new Vector3(edge, edge, edge), true);
		return go;
	}

	// A car body: a rigidbody and a solid box, on the ground (y = 0).
	static GameObject Car(string name, string tag, int layer, Vector3 p)
	{
		GameObject go = Point(name, null, p, 0);
		go.tag = tag;
		go.layer = layer;
		SceneKit.Add<Rigidbody>(go);
		Box(go, new Vector3(2, 1, 4), false);
		return go;
	}

	static Vector3 GridSlot(int k)
	{
		return new Vector3(k % 2 == 0 ? -3 : 3, 0, -8 - 6 * (k / 2));
	}

	static GameObject Prefab(GameObject go)
	{
		SceneKit.Fill(go, true);
		Engine.Prefab(go);
		return go;
	}

	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	//==================================================================== the race maps (chooseCar03)
	static void BuildNetRace(int lapValue)
	{
		// the explosion pop-ups handle_ai_explosion makes (they pulse and go, auto_scale_01)
		GameObject explosion = SceneKit.Obj("explosion");
		SceneKit.Add<auto_scale_01>(explosion);
		Prefab(explosion);
		GameObject explosionBig = SceneKit.Obj("explosion_big");
		SceneKit.Add<auto_scale_01>(explosionBig);
		Prefab(explosionBig);

		// the nine player cars scene01_control_net instantiates (index = chooseCar03.current_showCar)
		GameObject[] playerCars = new GameObject[10];
		for (int c = 1; c <= 9; c++) playerCars[c] = Prefab(PlayerCar("player_car_0" + c + "_prefabs_new"));

		// the AI cars' road
		GameObject waypointRoot = SceneKit.Obj("waypoints");
		Transform[] waypoints = new Transform[Waypoints];
		for (int k = 0; k < Waypoints; k++)
			waypoints[k] = OnLoop("waypoint_" + k.ToString("000"), waypointRoot, k * LoopLength / Waypoints).transform;
		waypointRoot.SetActive(false);	// bare markers: only their positions are read (kept out of `show`)

		// the extra AI cars (tag belong_to_add_ai; the body, tagged Progress_0N_car, is what the finish deletes; trigger_for_loop
		// knows them by their collider's grandparent)
		GameObject[] addAi = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject go = Point("add_ai_0" + (i + 1), null, Vector3.zero, 0);
			go.tag = "belong_to_add_ai";
			go.layer = 14;
			SceneKit.Add<Rigidbody>(go);
			SceneKit.Add<AIDriverController>(go).waypoints = waypoints;
			SceneKit.Add<AIDriverMotor>(go);
			SceneKit.Add<AIRespawnController>(go);
			GameObject body = SceneKit.Obj("body", go, "Progress_0" + (i + 1) + "_car");
			GameObject collider = SceneKit.Obj("collider", body);
			collider.layer = 14;
			Box(collider, new Vector3(2, 1, 4), false);
			addAi[i] = Prefab(go);
		}

		GameObject track = SceneKit.Obj("track");

		// checkpoints, one each 50 m, their values rising to the map's lap value at the last
		for (int i = 0; i < 12; i++)
		{
			GameObject cp = Trigger("box_collider__" + (i * lapValue + 10) / 11, track, i * 50, 12);
			test_box_collider_trigger_net t = SceneKit.Add<test_box_collider_trigger_net>(cp);
			t.check_lap_add = i == 0;
			t.transform_for_reposition = cp.transform;
		}
		SceneKit.Add<finish_trigger>(Trigger("finish_line", track, 0, 12));
		SceneKit.Add<new_comer_trigger>(Trigger("new_comer_trigger", track, 12, 4));

		GameObject totalSliver = SceneKit.Obj("total_sliver", track);
		for (int i = 0; i < coins.Length; i++)
			SceneKit.Add<gold_trigger>(Trigger("gold_" + (i + 1).ToString("00"), totalSliver, coins[i], 2, "money_trigger"));

		// where ai_add_trigger_ctrl puts the extra AI cars: progress NN at s = 45*NN - 2, next to waypoint 24*NN
		GameObject progressRoot = SceneKit.Obj("add_ai_positions", track);
		Transform[,] progress = new Transform[16, 3];
		for (int n = 1; n <= 15; n++)
			for (int k = 1; k <= 2; k++)
				progress[n, k] = OnLoop("positon_0" + k + "_of_Progress_" + n.ToString("00"), progressRoot, 45 * n - 2 - 5 * (k - 1)).transform;
		progressRoot.SetActive(false);	// bare markers, as the waypoints

		GameObject[] addTriggers = new GameObject[12];
		for (int n = 1; n <= 12; n++)
		{
			GameObject box = Trigger("ai_add_trigger_ctrl_" + n.ToString("00"), track, 50 * n - 25, 4);
			ai_add_trigger_ctrl a = SceneKit.Add<ai_add_trigger_ctrl>(box);
			a.boxCollider_trigger_index = n;
			a.current_waypoint_value = 24 * (n + 1) % Waypoints;
			// as in the editor: the extra AI car prefabs, until scene01_control_net hands over the live cars
			a.car_in_Progress_01 = addAi[0];
			a.car_01_in_Progress_02 = addAi[1];
			a.car_02_in_Progress_02 = addAi[2];
			for (int p = 1; p <= 15; p++)
				for (int k = 1; k <= 2; k++)
					Set(a, "positon_0" + k + "_of_Progress_" + p.ToString("00"), progress[p, k]);
			addTriggers[n - 1] = box;
		}
		AI_add_contrl addContrl = SceneKit.Add<AI_add_contrl>(addTriggers[0]);
		addContrl.car_in_Progress_01 = addAi[0];
		addContrl.the_1st_car = addAi[1];
		addContrl.the_2nd_car = addAi[2];

		float[] loopAt = { 65, 115 };
		for (int i = 0; i < 2; i++)
		{
			trigger_for_loop l = SceneKit.Add<trigger_for_loop>(Trigger("trigger_for_loop_0" + (i + 1), track, loopAt[i], 4));
			l.ai_add_trigger_ctrl_Obj = addTriggers[0];
			l.check_type = i + 1;
			l.boxCollider_trigger_index = i + 2;
			l.reset_to_index = i + 1;
		}

		// grid: the five AI cars, then the player's slot. Layers: the player's cars 10, AI cars 14 (handle_ai_explosion makes the
		// big explosion when an AI car hits layer 10, the small one for layer 14)
		GameObject grid = SceneKit.Obj("grid");
		Transform[] slots = new Transform[6];
		for (int k = 0; k < 6; k++) slots[k] = Point("grid_slot_" + (k + 1), grid, GridSlot(k), 0).transform;

		GameObject[] ai = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject go = Car("AI_car" + (i + 1), "AI_car" + (i + 1), 14, GridSlot(i));
			SceneKit.Add<AIDriverController>(go).waypoints = waypoints;
			SceneKit.Add<AIDriverMotor>(go);
			SceneKit.Add<AIRespawnController>(go);
			GameObject nameText = SceneKit.Obj("carName_3d_text", go);
			nameText.transform.localPosition = new Vector3(0, 2, 0);
			SceneKit.Add<TextMesh>(nameText);
			handle_AI_car_name names = SceneKit.Add<handle_AI_car_name>(go);
			names.carName_3d_text = nameText;
			names.name_type = i + 1;
			SceneKit.Add<AI_velocity>(go).car_type = i + 1;
			handle_ai_explosion boom = SceneKit.Add<handle_ai_explosion>(go);
			boom.explosionPrefab = explosion;
			boom.explosionPrefab_big = explosionBig;
			ai[i] = go;
		}

		// the race's control: laps, ranks, clock, start and finish
		GameObject sceneControl = SceneKit.Obj("sceneControl", null, "sceneControl");
		scene01_control_net ctl = SceneKit.Add<scene01_control_net>(sceneControl);
		ctl.AI_car = ai;
		ctl.transform_AI_bornPoint = new Transform[] { slots[0], slots[1], slots[2], slots[3], slots[4] };
		ctl.car_born_position = slots;
		for (int c = 0; c < ctl.Player_car_bornPoints.Length; c++) ctl.Player_car_bornPoints[c] = slots[5];
		for (int c = 1; c <= 9; c++) Set(ctl, "player_car_0" + c + "_prefabs_new", playerCars[c]);
		ctl.add_ai_01 = addAi[0];
		ctl.add_ai_02 = addAi[1];
		ctl.add_ai_03 = addAi[2];
		ctl.Position___001_add_ai = progress[1, 1];
		ctl.Position___002_add_ai = progress[2, 1];
		ctl.Position___003_add_ai = progress[2, 2];
		ctl.waypoint_value_01 = 24;
		ctl.waypoint_value_02 = 48;
		ctl.waypoint_value_03 = 48;
		ctl.ai_add_trigger_ctrl___obj = addTriggers;
		ctl.total_sliver = totalSliver;
		SceneKit.Add<tool_type01>(sceneControl);
		SceneKit.Add<FPSDisplayScript>(sceneControl);

		// the claw: sinks from above the east straight, between the checkpoints at (150,0,50) and (150,0,0); its Start gives it the player's car (made by
		// scene01_control_net.Start, so the claw comes after sceneControl)
		GameObject claw = Point("claw", track, new Vector3(150, 20, 25), 0);
		trigger_of_claw tc = ClawTrigger<trigger_of_claw>(claw);
		tc.animator = SceneKit.Add<Animator>(tc.gameObject);
		tc.claw_obj = claw;
		tc.Born_position_for_transfer = SceneKit.Obj("claw_car_point", claw).transform;
		tc.Target_position_for_drop_car = OnLoop("claw_drop_point", track, 335).transform;

		// the AI speed debug labels: switched off (on, their text changes nearly every frame)
		GameObject debug = SceneKit.Obj("AI_speed_labels");
		for (int i = 1; i <= 5; i++)
		{
			GameObject label = SceneKit.Obj("AI_speed_0" + i, debug);
			SceneKit.Add<UILabel>(label);
			SceneKit.Add<update_Uilabel_of_ai>(label).show_use_type = i;
		}
		debug.SetActive(false);

		// the car shadows, on with the special effects (ShadowFellow): projector 01 the player's, 02..06 the AI cars', 07..09 the extra AI cars'
		ShadowFellow shadows = SceneKit.Add<ShadowFellow>(SceneKit.Obj("Panel_ShadowControl"));
		shadows.shadowProjectors = new Transform[9];
		for (int i = 0; i < 9; i++) shadows.shadowProjectors[i] = SceneKit.Obj("shadowProjector_0" + (i + 1), shadows.gameObject).transform;
		shadows.aiTarget = new Transform[5];
		shadows.bcdTargets = new Transform[3];

		Decoration();
	}

	// One of the nine player cars: the net driving set and the children its scripts read.
	static GameObject PlayerCar(string name)
	{
		GameObject car = Car(name, "carPlayer", 10, Vector3.zero);
		SceneKit.Add<NewDriving_net>(car);
		Acceleration_net acc = SceneKit.Add<Acceleration_net>(car);
		camera_distance_gradient cam = SceneKit.Add<camera_distance_gradient>(car);
		SceneKit.Add<handle_other_things>(car);
		SceneKit.Add<PlayerCar_boxCollider_trigger>(car);
		SceneKit.Add<reposition_Control_net>(car).my_last_transform = car.transform;
		SceneKit.Add<player_car_data>(car);

		cam.Target_for_camera = Point("Target_for_camera", car, new Vector3(0, 1, 0), 0).transform;
		acc.start_DustL = Point("start_DustL", car, new Vector3(-1, 0, -2), 0).transform;
		acc.start_DustR = Point("start_DustR", car, new Vector3(1, 0, -2), 0).transform;
		SceneKit.Add<ParticleEmitter>(acc.start_DustL.gameObject).emit = false;
		SceneKit.Add<ParticleEmitter>(acc.start_DustR.gameObject).emit = false;
		acc.trail_obj = SceneKit.Obj("trail_obj", car);
		acc.emit_obj = SceneKit.Obj("emit_obj", car);
		acc.toggle_Camera = ToggleCamera(car);
		return car;
	}

	// The car's own (third view) camera.
	static GameObject ToggleCamera(GameObject car)
	{
		GameObject go = Point("toggle_Camera", car, new Vector3(0, 1, 0.5f), 0);
		SceneKit.Add<Camera>(go);
		SceneKit.Add<Skybox>(go);
		SceneKit.Add<AudioListener>(go);
		return go;
	}

	// Decoration that runs by itself in the race (sprite loops, animations, turning and moving things). The three that
	// switch pictures on and off several times a second (special_sprites, auto_loop_show, blinking_arrows) start switched off.
	static void Decoration()
	{
		GameObject root = SceneKit.Obj("decoration");
		GameObject sprites = SceneKit.Obj("special_sprites", root);
		SceneKit.Add<special_sprites>(sprites);
		GameObject loop = SceneKit.Obj("auto_loop_show", root);
		SceneKit.Add<auto_loop_show>(loop);
		GameObject tex2 = SceneKit.Obj("auto_loop_show_02", root);
		SceneKit.Add<UITexture>(tex2);
		SceneKit.Add<auto_loop_show_02>(tex2);
		GameObject tex3 = SceneKit.Obj("auto_loop_show_03", root);
		SceneKit.Add<UITexture>(tex3);
		SceneKit.Add<auto_loop_show_03>(tex3);
		GameObject gold = SceneKit.Obj("gold_sprites", root);
		SceneKit.Add<UISprite>(gold);
		SceneKit.Add<contrl_sprite_animation_01>(gold).use_type = 3;
		GameObject sign = SceneKit.Obj("sign_appear", root);
		SceneKit.Add<Animation>(sign);
		SceneKit.Add<animation_ctrl>(sign);
		GameObject signCar = SceneKit.Obj("sign_has_car", root);
		SceneKit.Add<Animation>(signCar);
		SceneKit.Add<animation_ctrl_has_car>(signCar);
		SceneKit.Add<auto_rotate_of_car>(SceneKit.Obj("turning_car", root));
		SceneKit.Add<auto_rotate_of_car>(SceneKit.Obj("turning_wheel", root)).use_type = 2;
		SceneKit.Add<auto_move>(SceneKit.Obj("moving_cloud", root));
		GameObject arrows = SceneKit.Obj("blinking_arrows", root);
		get_base_time_New blink = SceneKit.Add<get_base_time_New>(arrows);
		blink.left_01 = SceneKit.Obj("left_01", arrows);
		blink.left_02 = SceneKit.Obj("left_02", arrows);
		blink.right_01 = SceneKit.Obj("right_01", arrows);
		blink.right_02 = SceneKit.Obj("right_02", arrows);
		contrl_show_things things = SceneKit.Add<contrl_show_things>(SceneKit.Obj("show_things", root));
		things.no_need_show_obj_of_type_01 = new GameObject[] { SceneKit.Obj("show_thing_01", things.gameObject) };
		things.no_need_show_obj_of_type_02 = new GameObject[] { SceneKit.Obj("show_thing_02", things.gameObject) };
		SceneKit.Fill(root, true);
		sprites.SetActive(false);
		loop.SetActive(false);
		arrows.SetActive(false);
	}

	//==================================================================== the older scenes (chooseCar02)
	static void BuildOldRace()
	{
		GameObject car = Car("PlayerCar", "PlayerCar", 10, new Vector3(0, 0, -20));
		SceneKit.Add<NewDriving_net>(car);
		Acceleration acc = SceneKit.Add<Acceleration>(car);
		acc.emit_obj = SceneKit.Obj("emit_obj", car);
		acc.toggle_Camera = ToggleCamera(car);
		GameObject cameraTarget = Point("Target_for_camera", car, new Vector3(0, 1, 0), 0);
		GameObject invincible = SceneKit.Obj("invincible");
		Prefab(invincible);
		SceneKit.Add<onGui_invincible>(car).invincible_prefab = invincible;

		GameObject hud = SceneKit.Obj("Panel_car_btn");
		SceneKit.Add<Car_btn_contrl>(hud).local_Car = car;

		GameObject track = SceneKit.Obj("track");
		GameObject claw = Point("claw_original", track, new Vector3(0, 20, 60), 0);
		trigger_of_claw_original tc = ClawTrigger<trigger_of_claw_original>(claw);
		tc.animator = SceneKit.Add<Animator>(tc.gameObject);
		tc.claw_obj = claw;
		tc.Born_position_for_transfer = car.transform;
		tc.Target_position_for_drop_car = Point("claw_drop_point", track, new Vector3(0, 0, 100), 0).transform;

		SceneKit.Add<need_alive_for_script>(SceneKit.Obj("oil", track));
		GameObject spider = SceneKit.Obj("spider");
		Prefab(spider);
		onGui_spider launcher = SceneKit.Add<onGui_spider>(SceneKit.Obj("spider_launcher", track));
		launcher.spider_prefab = spider;
		launcher.Target_for_lauch = car.transform;
		SceneKit.Add<FPSDisplayScript>(SceneKit.Obj("FPS"));

		SceneKit.Fill(car, true);
		SceneKit.Fill(hud, true);
		SceneKit.Fill(track, true);

		// the lobby's main camera (chooseCar02 switches it on) follows this scene's car
		GameObject mainCamera = Engine.FindAny("MainCamera");
		if (mainCamera != null)
		{
			mainCamera.SetActive(true);
			mainCamera.GetComponent<SmoothFollow>().target = cameraTarget.transform;
		}
	}
}
