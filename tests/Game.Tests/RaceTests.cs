using StandIn;
using UnityEngine;
using Xunit;

// The race (JOBS.md R1..R4): start, driving with the HUD buttons, laps and checkpoints, AI opponents, through the start's commands.
public class RaceTests
{
	// A new account (tutorial done, as a second race has it) starts a race on the map with the car from the garage: the race
	// scene is loaded and the 3-2-1 countdown begins (GO 4.8 s later). Returns the player's car.
	static GameObject StartRace(int map, int car)
	{
		GameRun.Start();
		// These are static fields that keep their values from the previous test in the same run,
		// so each race sets them back before starting.
		chooseMap02.current_showMap = chooseCar03.current_showCar = 1;
		chooseCar03.is_showing_2rd_screen = false;
		NewDriving_net.is_can_motor = Car_btn_contrl_net.can_have_start_danqi = test_box_collider_trigger_net.is_resetCarPosition = false;
		Car_btn_contrl_net.camera_type = 1;
		PlayerPrefs.SetInt("has_finish_tutorial", 1);
		GameRun.RegisterAndLogIn(GameRun.NewName("race"), "pw");
		// The map and car are marked as bought so they can be picked without paying for them.
		totalALL_net.Map_has_Bought[map] = totalALL_net.yourCar_has_Bought[car] = 1;
		GameRun.Do("click Panel_chooseMap btn_chooseMap btn_map_0" + map, "frames 5", "click Panel_chooseMap btn_chooseCar", "wait 1");
		// The car panel opens on car 1, so car n takes n - 1 clicks of btn_nextCar.
		for (int i = 1; i < car; i++) GameRun.Do("click Panel_chooseCar btn_nextCar");
		GameRun.Do("click Panel_chooseCar btn_startGame", "frames 3");
		// The clone name pads the car number with a single "0", which gives the right name only
		// for cars 1 to 9.
		return GameObject.Find("player_car_0" + car + "_prefabs_new(Clone)");
	}

	// The player drives the car through these points of the track (x z), a few frames at each.
	static void Drive(GameObject car, params float[] xz)
	{
		// xz holds x z pairs, so an odd count throws on xz[i + 1]. y is always 0.
		for (int i = 0; i < xz.Length; i += 2) GameRun.Do("move " + car.name + " " + xz[i] + " 0 " + xz[i + 1], "frames 5");
	}

	/// <summary>
	/// This is only the z component of the velocity. It equals forward speed only while the car
	/// faces +z, and it is negative when the car moves toward -z.
	/// </summary>
	static float Speed(GameObject car) { return car.GetComponent<Rigidbody>().velocity.z; }

	// ---------------------------------------------------------------- R1 race start

	[Fact]
	public void CarsWaitOnTheGridForThreeTwoOneGoAndThrottleInTheWindowGivesTheStartBoost()
	{
		GameObject car = StartRace(1, 2);
		GameObject extra = GameObject.Find("add_ai_01(Clone)");
		Vector3 extraAt = extra.transform.position;
		// 4.5 s is still before GO at 4.8 s, so every car must still be on the grid.
		GameRun.Do("wait 4.5");
		Assert.Equal(new Vector3(3, 0, -20), car.transform.position);                  // the player's grid slot
		Assert.Equal(new Vector3(-3, 0, -8), GameObject.Find("AI_car1").transform.position);
		Assert.Equal(extraAt, extra.transform.position);                              // the extra AI cars wait too
		Assert.True(GameRun.Lines.IndexOf("on: startnb3") < GameRun.Lines.IndexOf("on: startnb2")
			&& GameRun.Lines.IndexOf("on: startnb2") < GameRun.Lines.IndexOf("on: startnb1"), GameRun.Dump());
		Assert.False(GameRun.Saw("on: start") || GameRun.SawStart("label game_time_label: 00.00.01"));

		// Throttle is pressed at 4.5 s, 0.3 s before GO, which is inside the start-boost window.
		GameRun.Do("click Panel_gameBtn btn_forward_onPress", "wait 1.8");         // just before GO: the perfect start
		Assert.True(GameRun.Saw("on: start") && GameRun.Saw("on: emit_obj") && GameRun.Saw("label game_time_label: 00.00.01"), GameRun.Dump());
		Assert.InRange(Speed(car), 27f, 45f);                                        // above the car's top speed, capped at the nitro speed
		Assert.True(extra.transform.position.z > extraAt.z);
	}

	[Fact]
	public void ThrottlePressedTooEarlyGivesNoBoostAndTheCarWaitsForThrottleAfterGo()
	{
		GameObject car = StartRace(2, 1);
		// The press at 1.5 s falls in the "3" and is too early. The 5 s wait ends after GO at 4.8
		// s with the car still parked.
		GameRun.Do("wait 1.5", "click Panel_gameBtn btn_forward_onPress", "wait 5");   // pressed at "3"
		Assert.True(GameRun.Saw("off: Panel_gameStart") && !GameRun.Saw("on: emit_obj"), GameRun.Dump());
		Assert.Equal(new Vector3(3, 0, -20), car.transform.position);
		GameRun.Do("click Panel_gameBtn btn_forward_onPress", "wait 1");
		// Starting from a standstill with no boost, one second gives only a few m/s.
		Assert.InRange(Speed(car), 4f, 7f);
	}

	// ---------------------------------------------------------------- R2 driving with the HUD buttons

	[Fact]
	public void HudButtonsDriveDriftBoostTurnTheCameraAndPutTheCarBack()
	{
		GameObject car = StartRace(1, 1);
		// Throttle is pressed at 5 s, after GO, so there is no start boost. Five more seconds
		// bring the car to top speed.
		GameRun.Do("wait 5", "click Panel_gameBtn btn_forward_onPress", "wait 5");
		Assert.InRange(Speed(car), 25.9f, 26.1f);                                     // car 1's top speed
		// 26 m/s × 3.6 ≈ 93.6 km/h.
		Assert.True(GameRun.Saw("on: show_speed_position_02_10"));                  // 93 km/h: tens digit 9

		GameRun.Do("click Panel_gameBtn btn_drift_onPress", "wait 3", "click Panel_gameBtn btn_drift_onRelease");
		Assert.InRange(Speed(car), 19f, 21f);
		Assert.True(GameRun.Saw("off: danqi_back"), GameRun.Dump());                 // 3 s of drift fill the nitro bar
		GameRun.Do("click Panel_gameBtn btn_accel_from_given_drift", "frames 3");
		Assert.True(Speed(car) > 26f && GameRun.Saw("on: emit_obj"));
		GameRun.Do("wait 2", "click Panel_gameBtn btn_danqi_onClick", "wait 1.5");
		Assert.True(Speed(car) > 36f && GameRun.Saw("off: danqi_full") && GameRun.Saw("on: trail_obj"), GameRun.Dump());
		Assert.True(GameObject.FindWithTag("MainCamera").GetComponent<SmoothFollow>().distance > 3f);   // the camera draws back in the boost

		// Forward is released first so that backward brakes and then reverses, rather than
		// fighting the throttle.
		GameRun.Do("click Panel_gameBtn btn_forward_onRelease", "click Panel_gameBtn btn_backward_onPress", "wait 12");
		Assert.InRange(Speed(car), -8.1f, -7.9f);                                     // braked, then backing at reverse top speed

		GameRun.Do("click Panel_gameBtn btn_toggleCamera_onClick", "wait 0.5", "click Panel_gameBtn btn_toggleCamera_onClick");
		Assert.True(GameRun.Saw("off: MainCamera") && GameRun.Saw("on: toggle_Camera"));
		// The third click brings the main camera back. FindWithTag finds only active objects.
		GameRun.Do("wait 0.5", "click Panel_gameBtn btn_toggleCamera_onClick");
		Assert.True(GameRun.Saw("off: toggle_Camera") && GameObject.FindWithTag("MainCamera") != null);

		// The balance is read before repositioning so the check sees only the reward.
		int money = totalALL_net.your_money;
		GameRun.Do("click Panel_gameBtn btn_backward_onRelease", "click Panel_gameBtn btn_reposition_onClick", "wait 0.5", "click Panel_gameBtn btn_reposition_onClick", "wait 1");
		Assert.Equal(money + 50, totalALL_net.your_money);                            // only the first use pays
		Assert.True(GameRun.Saw("label label_achieve_name: 重排江湖"));
		Assert.Equal(new Vector3(0, 0, 50), car.transform.position);                   // back on the last checkpoint passed
	}

	// ---------------------------------------------------------------- R3 laps, checkpoints, rank, wrong way

	[Fact]
	public void CheckpointsInOrderCountTheLapAndTheRankFollowsThePlayer()
	{
		GameObject car = StartRace(3, 2);
		GameRun.Do("wait 7", "click Panel_gameBtn btn_forward_onPress");
		scene01_control_net race = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		// Five AI cars are ahead, so the player is 6th of 6.
		Assert.Equal(6, race.player_current_rank);                                   // the AI cars crossed the line, the player not yet
		// These points are the first half of the lap's checkpoints, passed in order.
		Drive(car, 0, 0, 0, 50, 25, 75, 75, 75, 125, 75, 150, 50, 150, 0);
		Assert.Equal(1, scene01_control_net.player_Current_lap);
		Assert.Equal(90, race.player_already_Value);                                 // map 3: 165 * 6 / 11
		Assert.False(GameRun.Saw("on: show_current_Lap_label_03"));
		Drive(car, 150, -50, 125, -75, 75, -75, 25, -75, 0, -50, 0, 0);
		Assert.Equal(2, scene01_control_net.player_Current_lap);
		Assert.True(GameRun.Saw("on: show_current_Lap_label_03") && GameRun.Saw("on: show_Rank_label_01"), GameRun.Dump());
		Assert.Equal(1, race.player_current_rank);
	}

	[Fact]
	public void DrivingTheWrongWayShowsTheTipAndPutsTheCarBack()
	{
		GameObject car = StartRace(1, 1);
		GameRun.Do("wait 5.5", "click Panel_gameBtn btn_forward_onPress");
		Drive(car, 0, 0, 150, -60);                                                  // north up the side the race drives south
		GameRun.Do("wait 4");
		Assert.True(GameRun.Saw("on: wrong_direction_tip"), GameRun.Dump());
		// After 8 more seconds the tip is hidden again and the car has been put back.
		GameRun.Do("wait 8");
		Assert.True(GameRun.Lines.LastIndexOf("off: wrong_direction_tip") > GameRun.Lines.IndexOf("on: wrong_direction_tip"));
		Assert.Equal(180f, car.transform.eulerAngles.y, 1);                           // put back on the checkpoint at (150,0,50), facing south
		Assert.True(car.transform.position.z < 50f && car.transform.position.x == 150f && Speed(car) < 0f);
	}

	// ---------------------------------------------------------------- R4 AI opponents

	[Fact]
	public void AiCarsDriveThePointsWithRandomNamesAndExtraAiCarsAreMovedAheadOfThePlayer()
	{
		GameObject car = StartRace(2, 1);
		GameRun.Do("wait 5.5", "click Panel_gameBtn btn_forward_onPress");
		GameObject extra1 = GameObject.Find("add_ai_01(Clone)"), extra2 = GameObject.Find("add_ai_02(Clone)");
		Drive(car, 0, 0, 0, 50, 0, 75);                                              // ai_add_trigger_ctrl_02
		Assert.InRange(extra1.transform.position.x, 55f, 62f);                        // moved ahead to the 3rd progress point, s = 133
		Drive(car, 50, 75);                                                          // ai_add_trigger_ctrl_03
		GameRun.Do("wait 0.5");
		Assert.True(extra2.transform.position.x > 100f);                              // the 4th, s = 178

		// Twelve seconds give every AI car time to finish the first lap.
		GameRun.Do("wait 12");
		scene01_control_net race = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		// The five AI cars are AI_car1..AI_car5, and the lap and progress arrays index them 0..4.
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(1, race.AI_Current_lap[i]);
			Assert.True(race.AI_Current_already_Value[i] >= 150, "AI " + i + ": " + race.AI_Current_already_Value[i]);
			GameObject ai = GameObject.Find("AI_car" + (i + 1));
			string name = ai.GetComponent<handle_AI_car_name>().car_Name;
			Assert.False(string.IsNullOrEmpty(name));
			Assert.Equal(name, ai.GetComponent<handle_AI_car_name>().carName_3d_text.GetComponent<TextMesh>().text);
		}
	}
}
