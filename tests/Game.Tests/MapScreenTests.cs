/*
 * Tests the map screen and the screens opened from it, all through GameRun command lines after
 * LogIn registers a new account. The coin sums follow one pattern: a new account has 1000 coins
 * and the first gift adds 100, giving 1100. Each later start adds 88. First-time actions such as
 * the first car, unlock or upgrade add 100. The tests check totalALL_net's money and per-car
 * arrays, PlayerPrefs keys prefixed by the login, and the server's own record through AtServer.
 * Billing answers unpaid unless a test calls AnswerPaidForTest(true).
 */
using System.Net.Http;
using StandIn;
using UnityEngine;
using Xunit;

// The map screen, garages, tuning, shop, settings, achievements, leaderboard and rewards (JOBS.md M1..M11), through the start's commands.
public class MapScreenTests
{
	// The account as the server stand-in keeps it: "cars,maps,tuning" (GetMyCarsInfo's second line).
	static string AtServer(string login)
	{
		// Posts straight to the server with the login in the query and the password as a form
		// field, blocking on .Result. It keeps the second "\r\n" line, whose fields the asserts
		// compare by prefix.
		using (HttpClient http = new HttpClient())
			return http.PostAsync(GameRun.BaseUrl + "/GetMyCarsInfo.aspx?playerLoginName=" + login, new FormUrlEncodedContent(new[] {
				new System.Collections.Generic.KeyValuePair<string, string>("playerLoginPwd", "pw") })).Result.Content.ReadAsStringAsync().Result.Split("\r\n")[1];
	}

	// A new account logged in, on the map screen; the screens' statics as a new game has them.
	static string LogIn(string stem)
	{
		GameRun.Start();
		// These screen statics survive GameRun.Start, so each test starts on map 1 and car 1 with
		// no second screen open.
		chooseMap02.current_showMap = chooseCar03.current_showCar = chooseCar02.current_showCar = 1;
		chooseCar03.is_showing_2rd_screen = Car_modify.is_showing_2rd_screen = achieve_list.is_showing_introduce = false;
		string login = GameRun.NewName(stem);
		GameRun.RegisterAndLogIn(login, "pw");
		return login;
	}

	// The game started again on the same PlayerPrefs file, logging in with the account.
	static void NewStart(string login)
	{
		GameRun.Restart();
		GameRun.ToLogin();
		GameRun.Do("type input_loginName " + login, "type input_loginPwd pw", "click Panel_login btn_enter_into_game", "wait 5",
			"click Panel_give_money btn_return", "frames 5");                      // the gift after the first: +88
	}

	// ---------------------------------------------------------------- M1 maps

	[Fact]
	public void MapUnlocksWithCoinsAtTheServersPriceAndTooFewCoinsOpenTheShop()
	{
		string login = LogIn("map");
		// A new account shows map 2 locked and map 3's unlock button.
		Assert.True(GameRun.Saw("on: map_locked_02") && GameRun.Saw("on: unlock_map_03"), GameRun.Dump());
		GameRun.Do("click Panel_chooseMap btn_chooseMap btn_map_02", "click Panel_chooseMap btn_chooseCar");
		Assert.False(GameRun.Saw("on: Panel_chooseCar"));                  // a locked map opens no garage

		GameRun.Do("click Panel_chooseMap btn_unlock_map unlock_map_02", "wait 1");
		// Traced: 1100 + 100 - 1000 = 200.
		Assert.Equal(1100 + 100 - 1000, totalALL_net.your_money);           // the gift, and the first unlock pays 100 (new_trip)
		Assert.True(GameRun.Saw("label label_achieve_name: 新黑帮") && GameRun.Saw("off: map_locked_02"), GameRun.Dump());
		// In the cars field only car 1 is owned. The maps field now starts 1|1|0, with map 2
		// bought.
		Assert.StartsWith("1|0|0|0|0|0|0|0|0,1|1|0,", AtServer(login));

		// Map 3 costs more than the 200 left, so the shop opens, nothing is bought and the coins
		// stay at 200.
		GameRun.Do("click Panel_chooseMap btn_chooseMap btn_map_03", "click Panel_chooseMap btn_unlock_map unlock_map_03");
		Assert.True(GameRun.Saw("on: Panel_shop_02"));
		Assert.Equal(0, totalALL_net.Map_has_Bought[3]);
		Assert.Equal(200, totalALL_net.your_money);

		// 2038 covers map 3's 2000 price. Traced: 2038 - 2000 + 500 = 538, stored under the
		// login's your_money key.
		totalALL_net.your_money = 2038;
		GameRun.Do("click Panel_shop_02 btn_return", "frames 5", "click Panel_chooseMap btn_unlock_map unlock_map_03");
		Assert.Equal(2038 - 2000 + 500, PlayerPrefs.GetInt(login + "_your_money"));  // every map unlocked pays 500, saved
	}

	// ---------------------------------------------------------------- M2, M3 garage (chooseCar03) and the race start

	[Fact]
	public void GarageShowsPricesBuysACarTheServerAgreesToAndRacesIt()
	{
		string login = LogIn("car");
		// Two steps forward from car 1 show car 2's price, 1000, and then car 3's, 1500.
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar");
		Assert.True(GameRun.Saw("label label_car_price: 1000") && GameRun.Saw("label label_car_price: 1500"), GameRun.Dump());
		GameRun.Do("click Panel_chooseCar btn_buy_car", "frames 5");                  // car 3: 1500 > 1000
		Assert.True(GameRun.Saw("on: Panel_shop_02"));
		// Back to car 2 and buy: 1100 - 1000 + 100 = 200.
		GameRun.Do("click Panel_shop_02 btn_return", "frames 5", "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_buy_car", "wait 1");
		Assert.Equal(1100 - 1000 + 100, totalALL_net.your_money);                     // car 2, and 100 for the first car (new_car)
		// The server's cars field now marks car 2 as owned.
		Assert.StartsWith("1|1|0|", AtServer(login));

		GameRun.Do("click Panel_chooseCar btn_startGame", "wait 2");
		// Starting the race loads the race scene with a player car tagged carPlayer, still on car
		// 2.
		Assert.True(GameRun.Saw("scene: rushan_data_new_ok 1"), GameRun.Dump());
		Assert.NotNull(GameObject.FindWithTag("carPlayer"));
		Assert.Equal(2, chooseCar03.current_showCar);
		Assert.Equal(183, totalALL_net.lap_add_need_already_Value);
	}

	// ---------------------------------------------------------------- M4 tuning

	[Fact]
	public void CoinUpgradesStopAtFiveSurviveANewStartAndVolumeGoesToBilling()
	{
		string login = LogIn("tune");
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_Modify", "frames 5",
			"click Panel_Modify_Car Btn_MaxSpeed_level_Up", "click Panel_Modify_Car Btn_MaxSpeed_level_Up", "click Panel_Modify_Car Btn_Throttle_level_Up",
			"click Panel_Modify_Car btn_Volume_add", "wait 1");
		// After two speed steps the label shows the next one's price, 600. The volume step goes to
		// billing as request 7, answered unpaid.
		Assert.True(GameRun.Saw("label label_price_MaxSpeed: 600") && GameRun.Saw("billing: request 7 -> not paid"), GameRun.Dump());
		// Traced: two speed steps of 200 and 400 and one throttle step of 200, plus 100 for the
		// first upgrade: 1100 + 100 - 800 = 400.
		Assert.Equal(1100 + 100 - 200 - 400 - 200, totalALL_net.your_money);        // first upgrade pays 100 (knife_cow)
		// The unpaid volume request leaves the level at 1.
		Assert.Equal(1, totalALL_net.Car_Volume[1]);

		NewStart(login);
		// The coin upgrades came back from the server after the new start: 400 + 88.
		Assert.Equal(400 + 88, totalALL_net.your_money);
		Assert.Equal(2, totalALL_net.Car_MaxSpeed[1]);
		Assert.Equal(1, totalALL_net.Car_Throttle[1]);

		totalALL_net.your_money = 5000;
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_Modify", "frames 5",
			"click Panel_Modify_Car Btn_MaxSpeed_level_Up", "click Panel_Modify_Car Btn_MaxSpeed_level_Up", "click Panel_Modify_Car Btn_MaxSpeed_level_Up");
		// From level 2, three steps at 600, 800 and 1000 reach level 5: 5000 - 2400 = 2600.
		Assert.Equal(5000 - 600 - 800 - 1000, totalALL_net.your_money);
		// A fourth click at level 5 changes neither the level nor the coins, and the price label
		// is hidden.
		GameRun.Do("click Panel_Modify_Car Btn_MaxSpeed_level_Up");                   // at level 5: nothing
		Assert.Equal(5, totalALL_net.Car_MaxSpeed[1]);
		Assert.Equal(2600, totalALL_net.your_money);
		Assert.True(GameRun.Saw("off: label_price_MaxSpeed") && !GameRun.SawStart("error"), GameRun.Dump());
		// Game time passes so the upgrade requests are answered before the restart reads the
		// levels back.
		GameRun.Do("wait 1");
		NewStart(login);
		Assert.Equal(5, totalALL_net.Car_MaxSpeed[1]);                                // the server keeps the steps paid with the game's own coins
	}

	[Fact]
	public void CarIntroShowsTheShownCarsPageAndBackUnlocksTheGarage()
	{
		LogIn("intro");
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_Car_introduce", "frames 5");
		// The intro page for the shown car opens and sets the garage's second-screen flag.
		Assert.True(GameRun.Saw("on: Panel_Car_introduce") && GameRun.Saw("on: car_introduce_info_03"), GameRun.Dump());  // slot 2: car 2
		Assert.True(chooseCar03.is_showing_2rd_screen);
		GameRun.Do("click Panel_Car_introduce btn_return", "frames 5");
		Assert.True(GameRun.Saw("off: Panel_Car_introduce"));
		// Back closes the intro and clears the flag, which unlocks the garage buttons.
		Assert.False(chooseCar03.is_showing_2rd_screen);
	}

	// ---------------------------------------------------------------- M5 the older garage (chooseCar02)

	[Fact]
	public void OlderGarageBuysACarThatSurvivesANewStartAndRacesOnASaidaoScene()
	{
		string login = LogIn("old");
		Engine.FindAny("Panel_chooseCar02").SetActive(true);   // nothing in this scene opens it: the older lobby showed it
		// reset_parameter readies the panel. Then the test steps to car 2, buys it, and opens and
		// closes its intro.
		GameRun.Do("frames 2", "click Panel_chooseCar02 reset_parameter", "click Panel_chooseCar02 nextCar_button", "click Panel_chooseCar02 buy_car",
			"click Panel_chooseCar02 Btn_go_to_introduce", "click Panel_chooseCar02 btn_return_from_introduce");
		Assert.True(GameRun.Saw("on: introduec_page_02") && GameRun.Saw("on: sign_haveCar"), GameRun.Dump());
		// Traced: 1100 - 1000 + 100 + 100 = 300.
		Assert.Equal(1100 - 1000 + 100 + 100, totalALL_net.your_money);              // new_car and cross_time pay 100 each
		// Seven more steps go from car 2 to car 9, whose price is above the 300 coins, so nothing
		// is bought and no error is reported.
		for (int i = 0; i < 7; i++) GameRun.Do("click Panel_chooseCar02 nextCar_button");
		GameRun.Do("click Panel_chooseCar02 buy_car");                                // car 9: 6000, too few coins
		Assert.Equal(9, chooseCar02.current_showCar);
		Assert.Equal(0, totalALL_net.yourCar_has_Bought[9]);
		Assert.False(GameRun.SawStart("error"), GameRun.Dump());

		NewStart(login);
		// After the new start car 2 is still owned: 300 + 88 coins.
		Assert.Equal(1, totalALL_net.yourCar_has_Bought[2]);
		Assert.Equal(300 + 88, totalALL_net.your_money);
		chooseCar02.current_showCar = 2;
		Engine.FindAny("Panel_chooseCar02").SetActive(true);
		// With car 2 chosen on this panel, the race goes to the Saidao scene, not the garage's
		// usual one.
		GameRun.Do("frames 2", "click Panel_chooseCar02 reset_parameter", "click Panel_chooseCar02 chooseCar_Btn", "frames 2");
		Assert.True(GameRun.Saw("scene: Saidao1_test_suc_ok"), GameRun.Dump());
	}

	// ---------------------------------------------------------------- M6 coin shop

	[Fact]
	public void CoinPacksGoToBillingUnpaidAndBackRestoresTheScreen()
	{
		LogIn("shop");
		GameRun.Do("click Panel_chooseMap btn_shop_01");
		// Packs money_01 to money_07 go to billing as requests 0 to 6, each answered unpaid.
		for (int i = 1; i <= 7; i++) GameRun.Do("click Panel_shop_01 btn_buy_money money_0" + i);
		for (int i = 0; i <= 6; i++) Assert.True(GameRun.Saw("billing: request " + i + " -> not paid"), GameRun.Dump());
		Assert.True(GameRun.Saw("analytics: 113"));
		Assert.Equal(1100, totalALL_net.your_money);
		// The coins stay at 1100 and the buying flag is cleared after the unpaid answers.
		Assert.False(IAPTools.isNowBuying);
		// Car 3 costs more than 1100, so buying it opens the second shop and hides the garage's
		// car model.
		GameRun.Do("click Panel_shop_01 btn_return", "frames 5", "click Panel_chooseMap btn_chooseCar", "frames 5",
			"click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_nextCar", "click Panel_chooseCar btn_buy_car", "frames 5");
		Assert.True(GameRun.Saw("off: Panel_shop_01") && GameRun.Saw("on: Panel_shop_02") && GameRun.Saw("off: car_Model_04"), GameRun.Dump());
		// Lines is cleared so the next asserts see only the second shop's request and the model
		// shown again.
		GameRun.Lines.Clear();
		GameRun.Do("click Panel_shop_02 btn_buy_money money_02", "click Panel_shop_02 btn_return", "frames 5");
		Assert.True(GameRun.Saw("billing: request 1 -> not paid") && GameRun.Saw("on: car_Model_04"), GameRun.Dump());
		// Leaving the shop also clears the garage's second-screen flag.
		Assert.False(chooseCar03.is_showing_2rd_screen);
		Assert.Equal(1100, totalALL_net.your_money);
	}

	[Fact]
	public void APaidAnswerGrantsThePacksCoinsAndTheVolumeStep()
	{
		LogIn("paid");
		BillingService.AnswerPaidForTest(true);
		GameRun.Do("click Panel_chooseMap btn_shop_01", "click Panel_shop_01 btn_buy_money money_03");
		// The paid answer for money_03 adds 3500 coins: 1100 + 3500.
		Assert.Equal(1100 + 3500, totalALL_net.your_money);
		GameRun.Do("click Panel_shop_01 btn_return", "frames 5", "click Panel_chooseMap btn_chooseCar", "frames 5",
			"click Panel_chooseCar btn_Modify", "frames 5", "click Panel_Modify_Car btn_Volume_add", "frames 2");
		// The paid answer raises the volume level from 1 to 2, and the buying flag is cleared.
		Assert.Equal(2, totalALL_net.Car_Volume[1]);
		Assert.False(IAPTools.isNowBuying);
	}

	// ---------------------------------------------------------------- M7 settings

	[Fact]
	public void SettingsStepTheVolumeAndKeepEffectsAndGravityForTheLogin()
	{
		string login = LogIn("set");
		// Volume button 02 sets the listener volume to 0.3 and turns off indicator 03 while 02
		// stays on.
		GameRun.Do("click Panel_chooseMap btn_setup", "click Panel_setup btn_soundVolume btn_soundVolume_02");
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.True(GameRun.Saw("off: show_soundVolume_03") && !GameRun.Saw("off: show_soundVolume_02"), GameRun.Dump());
		GameRun.Do("click Panel_setup btn_toggle_special_Effect");
		// The gravity slider set to its end and the effects switched off are checked after the
		// restart as saved for this login.
		GameRun.Do("type Garvity_ScrollBar 1", "click Panel_setup btn_return_total_all", "frames 5");   // the slider dragged to the end
		Assert.True(GameRun.Saw("on: special_Effect_off") && GameRun.Saw("off: Panel_setup"), GameRun.Dump());

		PlayerPrefs.SetInt("has_finish_tutorial", 1);                                 // the race after, without the tutorial
		// Save writes the prefs file that NewStart's Restart reuses, so the flag reaches the next
		// start.
		PlayerPrefs.Save();
		NewStart(login);
		Assert.Equal(0, totalALL_net.SpecialEffects);
		// After the new start effects are off and the gravity rate is 2.
		Assert.Equal(2f, totalALL_net.gravity_Rate);
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_startGame", "wait 1");
		// With effects off the car shadows are turned off in the race.
		Assert.True(GameRun.Saw("off: shadowProjector_01") && GameRun.Saw("off: shadowProjector_09"), GameRun.Dump());   // car shadows follow
		// Traced: a full tilt held for 0.5 s at 60 degrees a second, doubled by the gravity rate
		// 2, gives 0.5 × 60 × 2 = 60 degrees. The next line compares it to one decimal place.
		GameRun.Do("wait 4", "click Panel_gameBtn btn_forward_onPress", "wait 1", "tilt 1", "wait 0.5", "tilt 0", "wait 0.5");
		Assert.Equal(60f, GameObject.Find("player_car_01_prefabs_new(Clone)").transform.eulerAngles.y, 1);   // 60 degrees a second, doubled by the gravity
	}

	// ---------------------------------------------------------------- M8 achievements

	[Fact]
	public void AchievementListMarksTheReachedOnesAndShowsEachDescription()
	{
		LogIn("ach");
		totalALL_net.challege_yourself = 1;                                            // the 31st, index 30
		GameRun.Do("click Panel_chooseMap btn_about", "click Panel_about btn_return", "click Panel_chooseMap btn_achieve_list", "frames 5");
		// The marks checked: NO_unreached_26 and 31 off, YES_reached_25 off, and YES_reached_26
		// never turned off.
		Assert.True(GameRun.Saw("off: sign_NO_unreached_26") && GameRun.Saw("off: sign_NO_unreached_31") && GameRun.Saw("off: sign_YES_reached_25"), GameRun.Dump());
		Assert.False(GameRun.Saw("off: sign_YES_reached_26"));
		GameRun.Do("click Panel_achieve_list btn_show_introduce achieve_item_26", "click Panel_achieve_small_introduce btn_sure",
			"click Panel_achieve_list btn_show_introduce achieve_item_31");
		// The description for each clicked item opens, and the small panel opens once per click,
		// twice in all.
		Assert.True(GameRun.Saw("on: thing_for_introduce_26") && GameRun.Saw("on: thing_for_introduce_31"), GameRun.Dump());
		Assert.Equal(2, GameRun.Lines.FindAll(l => l == "on: Panel_achieve_small_introduce").Count);
		GameRun.Do("click Panel_achieve_list btn_return", "frames 5");                // the description is still open: no return
		Assert.True(Engine.FindAny("Panel_achieve_list").activeSelf);
		GameRun.Do("click Panel_achieve_small_introduce btn_sure", "click Panel_achieve_list btn_return", "frames 5");
		Assert.True(GameRun.Saw("off: Panel_achieve_list") && Engine.FindAny("Panel_chooseMap").activeSelf);
	}

	// ---------------------------------------------------------------- M9 leaderboard

	[Fact]
	public void LeaderboardShowsTheServersTimesPerMapAndThePlayersRank()
	{
		string login = LogIn("rk");                                                 // the board cuts names over 6 characters
		Billboard board = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>();
		// The record is name|time|map|car. As the map 3 title checked below shows, the map and car
		// numbers are counted from 0.
		board.post_your_Record("N" + login + "|00:00:01|2|8");                         // a race on map 3 with car 9
		// Game time passes so the posted record reaches the server before the board asks for it.
		// On the first map shown the player has no rank yet.
		GameRun.Do("wait 3", "click Panel_chooseMap btn_ranking_list", "wait 1");
		Assert.True(GameRun.Saw("label label_my_rank: 暂无"), GameRun.Dump());
		// Two toggles reach map 3, where the posted record is first, with its name, time and car
		// name, and the player's rank is 1.
		GameRun.Do("click Panel_ranking_list btn_toggle_map", "wait 1", "click Panel_ranking_list btn_toggle_map", "wait 1");
		Assert.True(GameRun.Saw("on: title_map_03") && GameRun.Saw("label rank_name_01: N" + login) && GameRun.Saw("label rank_time_01: 00:00:01")
			&& GameRun.Saw("label rank_car_01: 布加迪威龙") && GameRun.Saw("label label_my_rank: 1"), GameRun.Dump());
		GameRun.Do("click Panel_ranking_list btn_return", "frames 5");
		Assert.True(GameRun.Saw("off: Panel_ranking_list") && Engine.FindAny("Panel_chooseMap").activeSelf);
	}

	// ---------------------------------------------------------------- M10 rewards

	[Fact]
	public void PraiseAndAboutPayOnceAndTheGiftPaysLessAfterTheFirst()
	{
		string login = LogIn("gift");
		// Praise and About each pay once, 500 and 200; the second visit to each pays nothing.
		GameRun.Do("click Panel_chooseMap btn_praise", "click Panel_praise btn_sure", "click Panel_chooseMap btn_praise", "click Panel_praise btn_sure",
			"click Panel_chooseMap btn_about", "click Panel_about btn_return", "click Panel_chooseMap btn_about", "click Panel_about btn_return");
		Assert.Equal(1100 + 500 + 200, totalALL_net.your_money);                   // the first gift was 100
		Assert.True(GameRun.Saw("label label_achieve_name: so.lovely") && GameRun.Saw("label label_achieve_name: 关于我们"), GameRun.Dump());
		NewStart(login);
		// After the new start: 1800 + 88 = 1888, shown on the money label.
		Assert.Equal(1800 + 88, totalALL_net.your_money);
		Assert.True(GameRun.Saw("label label_money: 1888"), GameRun.Dump());
	}

	// ---------------------------------------------------------------- M11 labels

	[Fact]
	public void LabelsShowMoneyPricesAndTheBestTimePerMap()
	{
		GameRun.Start();
		string login = GameRun.NewName("lab");
		// Stored under this login's key before the account exists, so the map screen reads it at
		// the first login.
		PlayerPrefs.SetString(login + "_mapbestTimeString02", "01:02:03");                // a race on map 2 left its best time
		chooseCar03.current_showCar = 1;
		GameRun.RegisterAndLogIn(login, "pw");
		// Map 1 has no stored time and shows the empty text, while map 2 shows the stored one.
		Assert.True(GameRun.Saw("label label_money: 1100") && GameRun.Saw("label label_best_time_01: 暂 无")
			&& GameRun.Saw("label label_best_time_02: 01:02:03"), GameRun.Dump());
		// Back from car 1 wraps to car 9, price 6000, and forward returns to car 1, price 0. The
		// throttle step then shows its next price, 400.
		GameRun.Do("click Panel_chooseMap btn_chooseCar", "frames 5", "click Panel_chooseCar btn_lastCar", "click Panel_chooseCar btn_nextCar",
			"click Panel_chooseCar btn_Modify", "frames 5", "click Panel_Modify_Car Btn_Throttle_level_Up");
		// Traced: 1100 + 100 for the first upgrade - 200 for the step = 1000 on the tuning
		// screen's money label.
		Assert.True(GameRun.Saw("label label_car_price: 6000") && GameRun.Saw("label label_car_price: 0") && GameRun.Saw("label label_price_Throttle: 400")
			&& GameRun.Saw("label label_money_modify: 1000"), GameRun.Dump());             // car 9's price, then car 1's upgrade
	}
}
