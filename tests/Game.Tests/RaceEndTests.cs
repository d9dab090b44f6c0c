using StandIn;
using UnityEngine;
using Xunit;

// The race's end and what runs beside the driving (JOBS.md R5..R10): finish and results, coins and collision rewards, pause and
// restart, the first-race tutorial, traps and effects, HUD and decoration, through the start's commands.
public class RaceEndTests
{
	const string Car = "player_car_01_prefabs_new(Clone)";

	// A new account logs in (tutorial done or not) and starts a race on map 1 with car 1; returns after GO (the clock runs).
	static string Race(bool tutorialDone)
	{
		GameRun.Start();
		chooseMap02.current_showMap = chooseCar03.current_showCar = 1;
		chooseCar03.is_showing_2rd_screen = false;
		// Static flags from an earlier race would otherwise carry into this one.
		NewDriving_net.is_can_motor = Car_btn_contrl_net.can_have_start_danqi = test_box_collider_trigger_net.is_resetCarPosition = false;
		if (tutorialDone) PlayerPrefs.SetInt("has_finish_tutorial", 1);
		string login = GameRun.NewName("end");
		GameRun.RegisterAndLogIn(login, "pw");
		totalALL_net.man_of_man = totalALL_net.first_get_first = 1;   // the first bump and the lead over 125 km/h: paid before
		GameRun.Do("click Panel_chooseMap btn_chooseMap btn_map_01", "frames 5", "click Panel_chooseMap btn_chooseCar", "wait 1",
			"click Panel_chooseCar btn_startGame", "wait 6");
		return login;
	}

	// The player drives through these points (x z), a few frames at each; no points: from the line, one lap through every
	// checkpoint back to it.
	static void Drive(params float[] xz)
	{
		// The lap starts and ends at 0,0, the finish line.
		if (xz.Length == 0) xz = new float[] { 0, 0, 0, 50, 25, 75, 75, 75, 125, 75, 150, 50, 150, 0, 150, -50, 125, -75, 75, -75, 25, -75, 0, -50, 0, 0 };
		// The values are read as x,z pairs, so an odd count throws on the last x.
		for (int i = 0; i < xz.Length; i += 2) GameRun.Do("move " + Car + " " + xz[i] + " 0 " + xz[i + 1], "frames 3");
	}

	/// <summary>
	/// A missing key reads as 0.
	/// </summary>
	static int Pref(string login, string key) { return PlayerPrefs.GetInt(login + "_" + key, 0); }

	// ---------------------------------------------------------------- R5 finish

	[Fact]
	public void FinishRanksThePlayerPaysThePlaceAndKeepsOnlyTheBetterTime()
	{
		string login = Race(true);
		// Reaching the line again without every checkpoint doesn't finish the race.
		Drive(0, 0, 0, 50, 25, 75, 75, 75, 125, 75, 150, 50, 150, 0, 150, -50, 0, 0);   // back to the line after a part of the lap
		Assert.False(GameRun.Saw("on: Panel_result"));
		int before = totalALL_net.your_money;
		Drive();
		GameRun.Do("wait 3");
		Assert.True(GameRun.Saw("on: Panel_result") && GameRun.Saw("label nameLabel_01: N" + login) && GameRun.Saw("on: high_lights_01"), GameRun.Dump());
		Assert.True(GameRun.Saw("label gameTimeLabel_02: 失败...") && GameRun.Saw("label incomeLabel_01: +50金币"));
		Assert.True(GameRun.Saw("log: request myrank ok : MyRank|0|0") && GameRun.Saw("on: panel_mask"));   // posted: world rank 1
		Assert.Equal(before + 50 + 150 + 88 + 200, totalALL_net.your_money);    // 1st place, first win, challenge time, world top 3
		Assert.Equal(totalALL_net.your_money, Pref(login, "your_money"));
		Assert.Equal(1, Pref(login, "top3"));
		string best = PlayerPrefs.GetString(login + "_mapbestTimeString01");
		// The player's driving is switched off once the race is over.
		Assert.False(GameObject.Find(Car).GetComponent<NewDriving_net>().enabled);

		GameRun.Do("click Panel_result btn_replay", "wait 50");                             // the AI cars finish first
		before = totalALL_net.your_money;
		Drive();
		GameRun.Do("wait 1");
		Assert.True(GameRun.Saw("label nameLabel_06: N" + login) && GameRun.Saw("on: high_lights_06"), GameRun.Dump());
		Assert.Equal(before + 5 + 50, totalALL_net.your_money);                   // 6th place, first last place
		Assert.Equal(best, PlayerPrefs.GetString(login + "_mapbestTimeString01"));  // slower: not saved
	}

	// ---------------------------------------------------------------- R6 coins and rewards

	[Fact]
	public void CoinsTurnIntoGoldAndTheNewcomerAndFirstBumpPayOnce()
	{
		string login = Race(true);
		// Set back to 0 so the first bump pays in this race.
		totalALL_net.man_of_man = 0;
		int before = totalALL_net.your_money;
		GameRun.Do("move " + Car + " -3 0 10", "frames 3", "move AI_car1 -3 0 12", "frames 3");   // a bump
		Drive(0, 0, 0, 12, 0, 34, 0, 34, 0, 38, 0, 42, 150, 62);                // newcomer line, the same coin twice, three more
		Drive();
		GameRun.Do("wait 3");
		// Both 4 silver and 1 silver turn into 1 gold.
		Assert.True(GameRun.Saw("label ui_label: 恭喜您,本局获得了4银币, 兑换成了1金币."), GameRun.Dump());
		Assert.True(GameRun.Saw("label label_achieve_name: 第一次进入游戏") && GameRun.Saw("label label_achieve_name: 男人中的男人"));
		Assert.Equal(1, Pref(login, "new_comer"));
		Assert.Equal(before + 1 + 200 + 50 + 50 + 150 + 88 + 200, totalALL_net.your_money); // gold, newcomer, bump, 1st, first win, challenge, top 3

		GameRun.Lines.Clear();
		// A second race on the same account: the newcomer and first-bump rewards are already paid,
		// so they must not show again.
		GameRun.Do("click Panel_result btn_replay", "wait 10", "move " + Car + " -3 0 10", "frames 3", "move AI_car1 -3 0 12", "frames 3");
		Drive(0, 0, 0, 12, 0, 34);
		Drive();
		GameRun.Do("wait 1");
		Assert.True(GameRun.Saw("label ui_label: 恭喜您,本局获得了1银币, 兑换成了1金币."), GameRun.Dump());
		Assert.False(GameRun.Saw("label label_achieve_name: 第一次进入游戏") || GameRun.Saw("label label_achieve_name: 男人中的男人"));
		Assert.Equal(totalALL_net.your_money, Pref(login, "your_money"));
	}

	// ---------------------------------------------------------------- R7 pause, restart, quit

	[Fact]
	public void PauseFreezesTheClockRestartGoesBackToTheGridAndQuitShowsTheMapScreen()
	{
		Race(true);
		GameRun.Do("click Panel_gameBtn btn_pause_game", "click Panel_gameBtn btn_pause_game");   // the second press: the HUD is hidden
		GameObject ai = GameObject.Find("AI_car1");
		Vector3 at = ai.transform.position;
		string clock = Engine.FindAny("game_time_label").GetComponent<UILabel>().text;
		GameRun.Do("wait 2", "click Panel_pause_game btn_setup", "click Panel_setup btn_return_total_all");
		// The clock label is unchanged after 2 s of pause and the settings screen.
		Assert.Equal(clock, GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().Panel_gameBtn.GetComponent<Car_btn_contrl_net>()
			.game_time_label.GetComponent<UILabel>().text);
		Assert.Equal(at, ai.transform.position);
		Assert.True(GameRun.Saw("on: Panel_setup") && Engine.FindAny("Panel_pause_game").activeSelf, GameRun.Dump());
		GameRun.Do("click Panel_pause_game btn_return_to_game", "wait 1");
		Assert.NotEqual(at, ai.transform.position);

		// Done twice so a second restart also puts both cars back on the grid and the clock at
		// zero.
		for (int i = 0; i < 2; i++)
		{
			Drive(0, 50);
			GameRun.Do("click Panel_gameBtn btn_pause_game", "click Panel_pause_game btn_replay", "click Panel_reStartGameRace_Ask btn_yes_reStart_GameRace");
			Assert.Equal(new Vector3(3, 0, -20), GameObject.Find(Car).transform.position);
			Assert.Equal(new Vector3(-3, 0, -8), ai.transform.position);
			Assert.Equal("00.00.00", Engine.FindAny("game_time_label").GetComponent<UILabel>().text);
			GameRun.Do("wait 6");
		}
		GameRun.Do("click Panel_gameBtn btn_pause_game", "click Panel_pause_game btn_quit", "click Panel_quitGameRace_Ask btn_yes_quit_GameRace", "wait 1");
		Assert.Equal("nullForSecne", Engine.loadedLevelName);
		Assert.True(GameObject.Find("Panel_chooseMap") != null && GameObject.Find("AI_car1") == null);

		GameRun.Do("click Panel_chooseMap btn_chooseCar", "wait 1", "click Panel_chooseCar btn_startGame", "wait 6", "move " + Car + " 0 0 0", "frames 3");
		Drive();
		GameRun.Do("wait 1", "click Panel_result btn_return", "wait 1");
		Assert.Equal("nullForSecne", Engine.loadedLevelName);
		Assert.True(GameObject.Find("Panel_chooseMap") != null && GameObject.Find("Panel_result") == null);
	}

	// ---------------------------------------------------------------- R8 tutorial

	[Fact]
	public void FirstRaceRunsTheTutorialStepByStepAndPaysOnce()
	{
		string login = Race(false);
		GameRun.Do("wait 2");
		Assert.True(GameRun.Saw("on: Panel_tutorial") && GameObject.Find("AI_car1") == null, GameRun.Dump());
		GameRun.Do("click Panel_gameBtn btn_pause_game", "click Panel_gameBtn btn_backward_onPress");   // not this step's button
		Assert.False(GameRun.Saw("on: Panel_pause_game") || GameRun.Saw("on: Btn_Next_step"));
		// An empty step presses only "next". The order follows the tutorial's steps.
		string[] steps = { "btn_forward_onPress", "btn_backward_onPress", "", "btn_drift_onPress", "btn_accel_from_given_drift",
			"btn_reposition_onClick", "btn_toggleCamera_onClick", "", "", "", "" };
		GameRun.Do("click Panel_tutorial btn_next_step");
		foreach (string s in steps)
		{
			if (s != "") GameRun.Do("click Panel_gameBtn " + s, "wait 0.4");
			// The camera button is pressed a second time at this step.
			if (s == "btn_toggleCamera_onClick") GameRun.Do("click Panel_gameBtn " + s);
			GameRun.Do("click Panel_tutorial btn_next_step");
		}
		Assert.True(GameRun.Saw("on: btn_finish") && GameRun.Saw("off: danqi_back"), GameRun.Dump());   // nitro filled for the demo
		int before = totalALL_net.your_money;
		Drive();                                                                   // a lap in the tutorial: finishes alone
		GameRun.Do("wait 1");
		Assert.False(GameRun.SawStart("error:"), GameRun.Dump());
		Assert.True(GameRun.Saw("label nameLabel_01: N" + login));
		GameRun.Do("click Panel_tutorial btn_on_finish_tutorial", "wait 1");
		Assert.Equal(before + 50 + 150 + 88 + 200 + 100, totalALL_net.your_money);   // the finish's pays, then the tutorial's 100
		// The flag has no login prefix, so it applies to every account on this device.
		Assert.Equal(1, PlayerPrefs.GetInt("has_finish_tutorial"));
		Assert.Equal("nullForSecne", Engine.loadedLevelName);

		GameRun.Lines.Clear();
		// In the second race there is no tutorial and the AI cars take part.
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "wait 1", "click Panel_chooseCar btn_startGame", "wait 9");
		Assert.False(GameRun.Saw("on: Panel_tutorial"));
		Assert.NotNull(GameObject.Find("AI_car1"));
	}

	// ---------------------------------------------------------------- R9 traps and effects

	[Fact]
	public void ClawCarriesTheCarOnAndTheOlderSceneButtonsActOnIt()
	{
		Race(true);
		GameObject car = GameObject.Find(Car);
		GameRun.Do("move " + Car + " 150 0 25", "frames 3");
		Assert.False(car.GetComponent<Rigidbody>().useGravity);                  // caught
		GameRun.Do("wait 8");
		Assert.Null(GameObject.Find("claw"));                                      // dropped, the claw gone
		Assert.True(car.GetComponent<Rigidbody>().useGravity);
		Assert.Equal(new Vector3(150, 0, -35), car.transform.position);             // on the ground at the drop point, 35 m on
		GameRun.Do("move AI_car1 150 0 -33", "frames 2");                        // an AI car runs into the player's car
		GameObject boom = GameObject.Find("explosion_big(Clone)");
		GameRun.Do("wait 1.5");
		// The explosion's scale moves away from 1,1,1 while it pulses.
		Assert.NotEqual(new Vector3(1, 1, 1), boom.transform.localScale);                // pulses
		GameRun.Do("wait 3");
		// The reference was taken earlier, so this uses == and not Assert.Null: for an engine
		// object, == is what reports a destroyed object as null.
		Assert.True(boom == null);                                                 // and goes

		GameRun.Do("load Saidao1_test_suc_ok", "frames 3", "move PlayerCar 0 0 60", "frames 3", "wait 6");
		car = GameObject.Find("PlayerCar");
		Assert.InRange(car.transform.position.z, 95f, 105f);
		GameRun.Do("click Panel_car_btn btn_reposition_onClick", "gui lauch spider", "wait 1.5", "gui lauch invincible", "wait 1", "gui toggle_plane");
		Assert.False(GameRun.SawStart("error:"), GameRun.Dump());
		Assert.True(GameObject.Find("spider(Clone)") != null && GameObject.Find("invincible(Clone)").transform.parent == car.transform);
		Assert.True(GameRun.Saw("off: plane_for_reposition"));
	}

	// ---------------------------------------------------------------- R10 HUD and decoration

	[Fact]
	public void HudAndDecorationRunByThemselvesWithoutErrors()
	{
		Race(true);
		Engine.FindAny("special_sprites").SetActive(true);
		GameRun.Do("wait 3");
		System.Collections.Generic.List<string> sprites = GameRun.Lines.FindAll(l => l.StartsWith("on: show_sprite_"));
		// Exactly 13 sprites, 01 to 13, each switched on in turn.
		for (int i = 0; i < 13; i++) Assert.Equal("on: show_sprite_" + (i + 1).ToString("00"), sprites[i]);   // one round in order, no overlap
		foreach (string n in new[] { "auto_loop_show", "blinking_arrows", "AI_speed_labels" }) Engine.FindAny(n).SetActive(true);
		GameRun.Do("click Panel_gameBtn btn_forward_onPress", "wait 3");
		Assert.False(GameRun.SawStart("error:"), GameRun.Dump());
		// After 3 s of driving the clock reads 00.03 and up.
		Assert.True(GameRun.SawStart("label game_time_label: 00.03") && GameRun.SawStart("on: show_speed_position_02_"));
		Assert.True(GameRun.SawStart("label AI_speed_01: ") && GameRun.Saw("on: left_01") && GameRun.Saw("off: left_01"));
	}
}
