// The start's front-end scenes, built in code as the Unity editor held them: the first-launch download, the splash
// slideshow and chooseMap__03_yes_commit, the UI root (login, map screen, garages, shop, settings, race panels) that survives loads.
using System.Collections.Generic;
using StandIn;

public static class FrontScenes
{
	public const string First = "DownLoadAndCheckObb";

	/// <summary>
	/// Keeps baseUrl in serverUrl for ChooseMap and registers three scene builders. Each builder is
	/// a lambda, so a scene is built each time it is loaded rather than here. Register must run
	/// before "chooseMap__03_yes_commit" loads, or serverUrl is still null.
	/// </summary>
	public static void Register(string baseUrl)
	{
		serverUrl = baseUrl;
		// Each space-separated "key=value" entry is split at '=' and written into SceneKit.Alias,
		// replacing any earlier entry with the same key. Several keys share one target, for
		// example three spellings all map to ALL_game_SOUND. An entry without '=' would throw on
		// the [1] index.
		foreach (string a in ("Panel_login_01=Panel_login panel_login=Panel_login Panel_login_register_01=Panel_login_register " +
			"Panel_login_change_Code___obj=Panel_Login_Change_Code Panel_Login_Change_Code__obj=Panel_Login_Change_Code Panel_about_obj=Panel_about " +
			"Panel_help_obj=Panel_help Panel_login.Panel_quit=Panel_Quit02 Panel_login_register.Panel_quit=Panel_Quit02 Panel_quit_obj=Panel_quit " +
			"totalALL_net_obj=ALL_game_SOUND total_all_obj=ALL_game_SOUND totalAll_obj=ALL_game_SOUND IAPObj=jifei IAP_Obj=jifei " +
			"mainCamera=MainCamera Panel_tutorial_obj=Panel_tutorial").Split(' '))
			SceneKit.Alias[a.Split('=')[0]] = a.Split('=')[1];

		// The download scene's two URLs are baseUrl plus "/obblist.txt" and "/data.unity3d". They
		// are fixed from the baseUrl parameter the lambda captures, not read from serverUrl.
		Engine.RegisterScene(First, () => SceneKit.Quiet(() => SceneKit.Build(
			"DownLoadAndCheckObb DownLoadAndCheckObb",
			"DownLoadAndCheckObb.checkURLS = " + baseUrl + "/obblist.txt",
			"DownLoadAndCheckObb.obbDownloadURLs = " + baseUrl + "/data.unity3d")));

		// The splash slideshow is built from five fixed lines with no server settings, so it does
		// not depend on Register's argument.
		Engine.RegisterScene("splash_scene_01", () => SceneKit.Quiet(() => SceneKit.Build(
			"Splash Splash get_base_time_for_Splash",
			"Splash/touchScreen_continue UISprite auto_alpha_change",
			"Splash/loading !",
			"Splash.Wheels = *2",
			"touchScreen_continue.ui_sprite = touchScreen_continue")));

		// ChooseMap runs inside the lambda, so it reads serverUrl at load time and picks up the
		// value Register stored.
		Engine.RegisterScene("chooseMap__03_yes_commit", () => SceneKit.Quiet(() => SceneKit.Build(ChooseMap())));
	}

	/// <summary>
	/// Returns the build lines for the persistent UI root as one array: a fixed list first, then
	/// generated lines. Because the generated lines come last, every parent they name
	/// (Panel_show_result, Panel_achieve_list, Panel_shop_01, Panel_chooseMap, Panel_chooseCar,
	/// Panel_Modify_Car, Panel_ranking_list) already appears earlier in the list.
	/// </summary>
	static string[] ChooseMap()
	{
		List<string> l = new List<string>
		{
			"ui_root Control_mainScreen01",
			"uiControlObj #UIControlTag LoginUIControl MaskUIControl DialogControl NoticeUIControl GlobeUIControl",
			"webLogicObj WebLogic",
			"webLogicObj.baseWebServerForIP = " + serverUrl,
			"easyTouchObj", "netLogicObj", "SVirtualScreenObj",
			"ui_root/ALL_game_SOUND #ALL_game_SOUND totalALL_net total_second totalALL_as_btn Billboard CheckInput",
			"ui_root/jifei #jifei IAPTools", "Notice_prefab @ UILabel", "ui_root/Panel_achieve_Sign !", "Panel_achieve_Sign/label_achieve_name UILabel",
			"ui_root/MainCamera #MainCamera Camera SmoothFollow AudioListener",
			"ui_root/Camera_small_map Camera camer_mini_map",
			"ui_root/Camera_NGUI #Camera_NGUI Camera MotionBlur AudioListener",
			// busy mask, dialog, notice
			"ui_root/panel_mask !", "panel_mask/lab_maskContent UILabel",
			"ui_root/panel_Dialog ! Panel_dialog", "panel_Dialog/lab_content UILabel", "panel_Dialog/barBG UISprite",
			"panel_Dialog/input_change_nickName UIInput", "panel_Dialog/btn_sure", "panel_Dialog/btn_back",
			"ui_root/panel_notice !", "panel_notice/lab_notice UILabel",
			// login panels
			"ui_root/Panel_login ! Panel_login", "Panel_login/input_loginName UIInput", "Panel_login/input_loginPwd UIInput",
			"ui_root/Panel_login_register ! Panel_login_register", "Panel_login_register/input_regLoginName UIInput",
			"Panel_login_register/input_regLoginPwd UIInput", "Panel_login_register/input_regNickName UIInput",
			"ui_root/Panel_Login_Change_Code ! Panel_Login_Change_Code", "Panel_Login_Change_Code/input_LoginName UIInput",
			"Panel_Login_Change_Code/input_LoginCode UIInput", "Panel_Login_Change_Code/input_NewCode UIInput",
			"Panel_Login_Change_Code/input_Sure_NewCode UIInput",
			"ui_root/Panel_Quit02 ! Panel_Quit02", "ui_root/Panel_help ! Panel_help", "ui_root/Panel_about ! Panel_about",
			"Panel_help/total_back_pic____new", "Panel_about/total_back_pic____new",
			// map screen and the panels it opens
			"ui_root/Panel_chooseMap ! chooseMap02", "Panel_chooseMap/inputField UIInput", "Panel_chooseMap/inputField_up_02 UIInput",
			"Panel_chooseMap/UILabel_of_player_Name UILabel", "Panel_chooseMap/btn_map_01", "Panel_chooseMap/btn_map_02", "Panel_chooseMap/btn_map_03",
			"Panel_chooseMap.input_name = inputField inputField_up_02", "ui_root/Panel_Introduce_pics !",
			"Panel_chooseMap.introduce_pics_map_01 = *3/Panel_Introduce_pics", "Panel_chooseMap.introduce_pics_map_02 = *6/Panel_Introduce_pics",
			"Panel_chooseMap.introduce_pics_map_03 = *6/Panel_Introduce_pics",
			"Panel_chooseMap.map_locked = map_locked_02 map_locked_03", "Panel_chooseMap.unlock_map = unlock_map_02 unlock_map_03",
			"ui_root/Panel_quit ! Panel_quit", "ui_root/Panel_praise ! Panel_praise", "ui_root/Panel_give_money ! Panel_give_money",
			"ui_root/Panel_ranking_list ! ranking_list", "Panel_ranking_list/label_my_rank UILabel update_Uilabel",
			"ui_root/Panel_achieve_list ! achieve_list",
			"ui_root/Panel_achieve_small_introduce ! achieve_small_introduce",	// shown by an item's button, above the list
			"Panel_achieve_small_introduce.thing_for_introduce = *31", "Panel_achieve_small_introduce.other_thing_for_show = Panel_achieve_small_introduce",
			"ui_root/Panel_setup ! Panel_setup", "Panel_setup/btn_soundVolume_01", "Panel_setup/btn_soundVolume_02", "Panel_setup/btn_soundVolume_03",
			"Panel_setup/btn_soundVolume_04",
			"ui_root/Panel_shop_01 ! Panel_shop", "ui_root/Panel_shop_02 ! Panel_shop",
			"ui_root/Panel_chooseCar ! chooseCar03", "ui_root/Panel_Modify_Car ! Car_modify", "ui_root/Panel_Car_introduce ! car_introduce",
			"ui_root/Panel_chooseCar02 ! chooseCar02", "Panel_chooseCar02.carInfo = *10", "Panel_chooseCar02.car_models = *10",
			"Panel_chooseCar02.carPriceNew = 0 0 1000 1500 2000 2500 3000 4000 5000 6000",	// a price for each of its nine cars, as totalALL_net.carPriceNew
			"ui_root/Panel_Car_modify ! Car_modify",
			// race panels
			"ui_root/Panel_gameBtn ! Car_btn_contrl_net", "ui_root/Panel_gameStart ! startMatch",
			"ui_root/Panel_result ! Panel_result update_label_of_result", "ui_root/Panel_show_matching !",	// shown by the result's replay, beside it
			"ui_root/Panel_show_result ! contrl_show_result result_contrl",
			"Panel_show_result.basic_things_as_parent_active = *1",
			"ui_root/Panel_tutorial ! Panel_tutorial", "ui_root/Panel_loading ! Panel_Loading", "ui_root/Panel_pause_game ! pause_game_contrl",
			"ui_root/Panel_quitGameRace_Ask ! quitGameRace_Ask", "ui_root/Panel_reStartGameRace_Ask ! reStartGameRace_Ask",
			"ui_root.things_active_on_leaveRoom = Panel_chooseMap",
		};
		// Adds one line for each of six finishing places, from rank_01_player_show_things to
		// rank_06_player_show_things.
		for (int r = 1; r <= 6; r++) l.Add("Panel_show_result.rank_0" + r + "_player_show_things = *3");
		// The "00" format pads the index to two digits, so the items run achieve_item_01 to
		// achieve_item_31.
		for (int i = 1; i <= 31; i++) l.Add("Panel_achieve_list/achieve_item_" + i.ToString("00"));
		for (int i = 1; i <= 7; i++) l.Add("Panel_shop_01/money_0" + i);   // Panel_shop.btn_buy_money's buttons (both shops send it)
		// update_UiLabel_Text labels: OBJECT PARENT show_use_type your_rank map_id
		List<string> labels = new List<string> { "label_money Panel_chooseMap 4 1 1", "label_money_car Panel_chooseCar 4 1 1",
			"label_car_price Panel_chooseCar 7 1 1", "label_money_shop_01 Panel_shop_01 4 1 1", "label_money_shop_02 Panel_shop_02 4 1 1",
			"label_price_Torque Panel_Modify_Car 11 1 1", "label_price_MaxSpeed Panel_Modify_Car 12 1 1", "label_price_Volume Panel_Modify_Car 13 1 1",
			"label_price_NO2_Speed Panel_Modify_Car 14 1 1", "label_price_Throttle Panel_Modify_Car 15 1 1", "label_money_modify Panel_Modify_Car 4 1 1" };
		// One best-time label per map: show_use_type 5, your_rank 1, and map_id equal to the map
		// number. For m = 2 the entry is "label_best_time_02 Panel_chooseMap 5 1 2".
		for (int m = 1; m <= 3; m++) labels.Add("label_best_time_0" + m + " Panel_chooseMap 5 1 " + m);
		// Five rows of three columns; t picks the column name and also becomes show_use_type,
		// while r becomes your_rank. For r = 3, t = 2 the entry is "rank_time_03
		// Panel_ranking_list 2 3 1".
		for (int r = 1; r <= 5; r++)
			for (int t = 1; t <= 3; t++) labels.Add("rank_" + new[] { "name", "time", "car" }[t - 1] + "_0" + r + " Panel_ranking_list " + t + " " + r + " 1");
		foreach (string s in labels)
		{
			// Fields are OBJECT PARENT show_use_type your_rank map_id, and each entry becomes four
			// lines. For example, "label_money Panel_chooseMap 4 1 1" gives
			// "Panel_chooseMap/label_money UILabel update_UiLabel_Text", then
			// "label_money.show_use_type = 4", "label_money.your_rank = 1" and "label_money.map_id
			// = 1".
			string[] p = s.Split(' ');
			l.Add(p[1] + "/" + p[0] + " UILabel update_UiLabel_Text");
			l.Add(p[0] + ".show_use_type = " + p[2]);
			l.Add(p[0] + ".your_rank = " + p[3]);
			l.Add(p[0] + ".map_id = " + p[4]);
		}
		// the upgrade price labels are the ones Car_modify hides at level 5
		l.Add("Panel_Modify_Car.total_price_label = label_price_Torque label_price_MaxSpeed label_price_NO2_Speed label_price_Throttle");
		// Copies the list into the string[] that SceneKit.Build receives; a new array is made on
		// every load.
		return l.ToArray();
	}

	/// <summary>
	/// The server base URL, set only by Register and read only by ChooseMap. It holds the last
	/// value passed to Register and is null before the first call.
	/// </summary>
	static string serverUrl;
}
