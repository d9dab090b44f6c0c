/*
 * Keeps the game's global state in static fields (purchases, upgrade levels, race state, settings
 * and achievement flags), and drives the scene's panels, listeners, sounds and skyboxes through
 * one instance. After login, data_handle merges server values staged in the temp_ arrays with this
 * account's PlayerPrefs entries. Update opens the result panel once when state_Value reaches 8.
 * The jifei_point methods add fixed coin amounts and save the balance at once. Most car and map
 * arrays are sized Car_nb + 1 or Map_nb + 1 and used from index 1, while
 * currentRank_for_each_stage is 0-based.
 */
using UnityEngine;
using System.Collections;

//全局的数据与控制, 挂在 tag 为 ALL_game_SOUND 的物体上 (同一物体上还有 total_second, totalALL_as_btn, Billboard, CheckInput)
public class totalALL_net : MonoBehaviour {

	//================================车与地图
	public static int Car_nb = 9;
	public static int Map_nb = 3;

	//价格 (下标从1开始) ---- 车价按 chooseCar02 的计费金额(元)×1000金币
	public static int[] carPriceNew = new int[] {0, 0, 1000, 1500, 2000, 2500, 3000, 4000, 5000, 6000};
	/// <summary>
	/// Indexed by the level the car has now: going from level 2 to 3 costs level_up_price[2] = 600.
	/// Level 5 is the top and has no entry.
	/// </summary>
	public static int[] level_up_price = new int[] {200, 400, 600, 800, 1000};//当前等级 0~4 升一级的价格
	public static int[] Map_price = new int[] {0, 0, 1000, 2000};

	public static int your_money = 0;
	/// <summary>
	/// Car_nb and Map_nb are declared above, so static initialization has already set them when
	/// these sizes are computed; changing them later doesn't resize any array.
	/// </summary>
	public static int[] yourCar_has_Bought = new int[Car_nb + 1];
	public static int[] Map_has_Bought = new int[Map_nb + 1];

	//改装等级 0~5 , 音量 1~5
	public static int[] Car_Torque = new int[Car_nb + 1];
	public static int[] Car_MaxSpeed = new int[Car_nb + 1];
	public static int[] Car_NO2_Speed = new int[Car_nb + 1];
	public static int[] Car_Throttle = new int[Car_nb + 1];
	/// <summary>
	/// A literal of ten entries, which matches Car_nb + 1 only while Car_nb is 9.
	/// </summary>
	public static int[] Car_Volume = new int[] {1, 1, 1, 1, 1, 1, 1, 1, 1, 1};

	//服务器发来的 (WebLogic 写入, data_handle 取用)
	public static int temp_your_money = 0;
	/// <summary>
	/// Car 1 here and map 1 below start as owned, and data_handle ORs these with saved flags, so
	/// they count as owned unless the server replaces them with 0.
	/// </summary>
	public static int[] temp_yourCar_has_Bought = new int[] {0, 1, 0, 0, 0, 0, 0, 0, 0, 0};
	public static int[] temp_Map_has_Bought = new int[] {0, 1, 0, 0};
	public static int[] temp_Car_Torque = new int[Car_nb + 1];
	public static int[] temp_Car_MaxSpeed = new int[Car_nb + 1];
	public static int[] temp_Car_NO2_Speed = new int[Car_nb + 1];
	public static int[] temp_Car_Throttle = new int[Car_nb + 1];
	public static int[] temp_Car_Volume = new int[] {1, 1, 1, 1, 1, 1, 1, 1, 1, 1};

	//================================比赛
	public static int stagePass_need_lap = 2;
	public static int lap_add_need_already_Value = 183;
	public static int state_Value = 5;
	public static int playerCar_current_PaiMing = 1;
	public static int has_finish_tutorial = 0;
	/// <summary>
	/// Latch for the result panel: Update sets it when it opens the panel, and the panel shows
	/// again only after something sets it back to false.
	/// </summary>
	public static bool has_do_once = false;
	public static string player_name = "Player";
	/// <summary>
	/// 9999 and ZanWu are also data_handle's defaults when nothing is saved; slot 0 is unused.
	/// </summary>
	public static float[] mapbestTime = new float[] {9999f, 9999f, 9999f, 9999f};
	public static string[] mapbestTimeString = new string[] {"ZanWu", "ZanWu", "ZanWu", "ZanWu"};
	public static string[] currentRank_for_each_stage = new string[] {"ZanWu", "ZanWu", "ZanWu"};//下标为服务器的地图ID (0开始)
	public static int skybox_type = 1;

	//================================设置
	public static float sound_Volume_size = 1;
	public static int sound_Volume_type = 4;
	public static int SpecialEffects = 1;
	public static float gravity_Rate = 1f;

	//================================界面状态
	public static bool show_give_money = false;
	public static bool isShopping = false;
	public static bool isModifying = false;
	public static bool is_introduce_car = false;
	public static int shop_02_enter_state = 0;

	//================================计费
	public static bool has_pass_test_Time = false;
	public static bool has_jifei_from_web = true;
	public static int jifei_index_new;
	public static int jifei_between_add;
	public static float jifei_need_money;

	//================================公告
	public static string notice_01 = string.Empty;
	public static string notice_03_URL = string.Empty;
	/// <summary>
	/// Static, so it outlives scene loads and the notice is requested once per run.
	/// </summary>
	private static bool has_show_notice = false;

	//================================成就 (0 未得, 1 已得)
	public static int new_comer;
	public static int first_get_first;
	public static int man_of_man;
	public static int reposition;
	public static int velocity;
	public static int first;
	public static int second;
	public static int third;
	public static int last;
	public static int knife_cow;
	public static int modify_er;
	public static int[] modify_er_car_has_modify = new int[Car_nb + 1];
	public static int land_Owner_big;
	public static int new_car;
	public static int time_forward;
	public static int velocity_forward;
	public static int cross_time;
	public static int fute_friend;
	public static int rich_boy;
	public static int landOwener;
	public static int new_trip;
	public static int trip_all_place;
	public static int respect_king;
	public static int respect_king_count;
	public static int always_second;
	public static int always_second_count;
	public static int car_god;
	public static int[] Car_god__is_Rank_first = new int[Map_nb + 1];
	public static int xiaoqiang;
	public static int xiaoqiang_count;
	public static int about_Us;
	public static int darling;
	public static int top3;
	public static int top10;
	public static int top30;
	public static int challege_yourself;
	public static float challege_time_record = 150f;
	public static int is_first_give_Money;
	public static int soul_king;
	public static int friend_of_jiangli;
	public static int city_manager_02;
	public static int friend_of_audi;
	public static int sell_iceCream;

	//================================场景里的物体
	public GameObject Panel_gameBtn;
	public GameObject Panel_gameStart;
	public GameObject Panel_result;
	public GameObject Panel_tutorial;
	public GameObject Panel_loading;
	public GameObject MainCamera;
	public GameObject Camera_small_map;
	public GameObject Camera_NGUI;
	public Material[] Scene_skybox = new Material[4];
	public GameObject Notice_prefab;
	public GameObject Panel_give_money;

	public AudioClip audio_finishTrigger;
	public AudioClip audio_gold_money;

	public AsyncOperation async;

	void Start () {
	
	}
	
	void Update () {
		//玩家完赛 (finish_trigger: state_Value = 8, has_do_once = false): 显示一次结算界面
		if(state_Value == 8 && !has_do_once)
		{
			// Set before the panel work, so this block runs once while state_Value stays 8.
			has_do_once = true;
			Panel_gameBtn.SetActiveRecursively(false);
			Panel_result.SetActiveRecursively(true);
			Panel_result.GetComponent<Panel_result>().contrl_show_on_enter();
		}
	}

	//登录成功后: 服务器的数据 + 本帐号存在 PlayerPrefs 里的数据
	public void data_handle()
	{
		// Prefix for per-account keys: login name abc makes keys such as abc_your_money.
		string login = PlayerPrefs.GetString("playerLoginName", "") + "_";

		// A saved balance wins; the server amount is only the fallback when this account has none
		// saved.
		your_money = PlayerPrefs.GetInt(login + "your_money", temp_your_money);

		for(int i=1;i<=Car_nb;i++)
		{
			// Owned if either the server or the local save says so: server 0 and saved 1 gives 1,
			// so loading never removes a car saved as owned.
			yourCar_has_Bought[i] = (temp_yourCar_has_Bought[i] == 1 || PlayerPrefs.GetInt(login + "Car" + i, 0) == 1) ? 1 : 0;
			// Upgrade levels and volume come only from the server arrays, with no PlayerPrefs
			// lookup.
			Car_Torque[i] = temp_Car_Torque[i];
			Car_MaxSpeed[i] = temp_Car_MaxSpeed[i];
			Car_NO2_Speed[i] = temp_Car_NO2_Speed[i];
			Car_Throttle[i] = temp_Car_Throttle[i];
			Car_Volume[i] = temp_Car_Volume[i];
			// No account prefix here, so this per-car flag is shared by all accounts on the
			// device.
			modify_er_car_has_modify[i] = PlayerPrefs.GetInt("modify_er_car_has_modify" + i, 0);
		}

		for(int i=1;i<=Map_nb;i++)
		{
			Map_has_Bought[i] = (temp_Map_has_Bought[i] == 1 || PlayerPrefs.GetInt(login + "Map_has_Bought" + i, 0) == 1) ? 1 : 0;
			Car_god__is_Rank_first[i] = PlayerPrefs.GetInt(login + "Car_god__is_Rank_first" + i, 0);
			// The key pattern is prefix + mapbestTime0 + map number, e.g. abc_mapbestTime01 for
			// map 1.
			mapbestTime[i] = PlayerPrefs.GetFloat(login + "mapbestTime0" + i, 9999f);
			mapbestTimeString[i] = PlayerPrefs.GetString(login + "mapbestTimeString0" + i, "ZanWu");
			// Map i fills slot i - 1: map 1 reads abc_currentRank_for_each_stage0 into slot 0.
			currentRank_for_each_stage[i - 1] = PlayerPrefs.GetString(login + "currentRank_for_each_stage" + (i - 1), "ZanWu");
		}

		gravity_Rate = PlayerPrefs.GetFloat(login + "gravity_Rate", 1f);
		SpecialEffects = PlayerPrefs.GetInt(login + "SpecialEffects", 1);
		challege_time_record = PlayerPrefs.GetFloat(login + "challege_time_record", 150f);

		new_comer = PlayerPrefs.GetInt(login + "new_comer", 0);
		first_get_first = PlayerPrefs.GetInt(login + "first_get_first", 0);
		man_of_man = PlayerPrefs.GetInt(login + "man_of_man", 0);
		reposition = PlayerPrefs.GetInt(login + "reposition", 0);
		first = PlayerPrefs.GetInt(login + "first", 0);
		second = PlayerPrefs.GetInt(login + "second", 0);
		third = PlayerPrefs.GetInt(login + "third", 0);
		last = PlayerPrefs.GetInt(login + "last", 0);
		new_car = PlayerPrefs.GetInt(login + "new_car", 0);
		soul_king = PlayerPrefs.GetInt(login + "soul_king", 0);
		friend_of_jiangli = PlayerPrefs.GetInt(login + "friend_of_jiangli", 0);
		landOwener = PlayerPrefs.GetInt(login + "landOwener", 0);
		time_forward = PlayerPrefs.GetInt(login + "time_forward", 0);
		cross_time = PlayerPrefs.GetInt(login + "cross_time", 0);
		velocity_forward = PlayerPrefs.GetInt(login + "velocity_forward", 0);
		fute_friend = PlayerPrefs.GetInt(login + "fute_friend", 0);
		city_manager_02 = PlayerPrefs.GetInt(login + "city_manager_02", 0);
		friend_of_audi = PlayerPrefs.GetInt(login + "friend_of_audi", 0);
		rich_boy = PlayerPrefs.GetInt(login + "rich_boy", 0);
		new_trip = PlayerPrefs.GetInt(login + "new_trip", 0);
		trip_all_place = PlayerPrefs.GetInt(login + "trip_all_place", 0);
		respect_king = PlayerPrefs.GetInt(login + "respect_king", 0);
		respect_king_count = PlayerPrefs.GetInt(login + "respect_king_count", 0);
		always_second = PlayerPrefs.GetInt(login + "always_second", 0);
		always_second_count = PlayerPrefs.GetInt(login + "always_second_count", 0);
		car_god = PlayerPrefs.GetInt(login + "car_god", 0);
		xiaoqiang = PlayerPrefs.GetInt(login + "xiaoqiang", 0);
		xiaoqiang_count = PlayerPrefs.GetInt(login + "xiaoqiang_count", 0);
		about_Us = PlayerPrefs.GetInt(login + "about_Us", 0);
		darling = PlayerPrefs.GetInt(login + "darling", 0);
		top3 = PlayerPrefs.GetInt(login + "top3", 0);
		top10 = PlayerPrefs.GetInt(login + "top10", 0);
		top30 = PlayerPrefs.GetInt(login + "top30", 0);
		challege_yourself = PlayerPrefs.GetInt(login + "challege_yourself", 0);
		is_first_give_Money = PlayerPrefs.GetInt(login + "is_first_give_Money", 0);

		//这几项存的时候没有带帐号名
		has_finish_tutorial = PlayerPrefs.GetInt("has_finish_tutorial", 0);
		knife_cow = PlayerPrefs.GetInt("knife_cow", 0);
		modify_er = PlayerPrefs.GetInt("modify_er", 0);

		//登录进地图界面时送金币 (关掉 Panel_give_money 时发: 第一次100, 以后88)
		show_give_money = true;
		Panel_give_money.SetActiveRecursively(true);
	}

	//选车界面已经 LoadLevelAsync 了赛道场景(async), 这里准备比赛
	public void Action_for_startGame(int map)
	{
		// The map number doubles as the skybox index, so map 2 gets Scene_skybox[2].
		set_skybox(map);
		Panel_loading.GetComponent<Panel_Loading>().contrl_show_on_enter();
	}

	public void reset_for_gameStart_countNumber()
	{
		Panel_gameStart.GetComponent<startMatch>().resetParameter();
	}

	//================================声音
	public void control_All_sound(float volume)
	{
		// AudioListener.volume is Unity's global volume, so this scales every sound at once.
		AudioListener.volume = volume;
	}

	//比赛里: 主摄像机听声音
	public void control_audio_listener_01()
	{
		// Only one AudioListener is kept enabled at a time; control_audio_listener_02 swaps back
		// to the NGUI camera.
		Camera_NGUI.GetComponent<AudioListener>().enabled = false;
		MainCamera.GetComponent<AudioListener>().enabled = true;
	}

	//回到大厅: NGUI 摄像机听声音
	public void control_audio_listener_02()
	{
		MainCamera.GetComponent<AudioListener>().enabled = false;
		Camera_NGUI.GetComponent<AudioListener>().enabled = true;
	}

	public void play_audio_finishTrigger()
	{
		// Played as a one-shot at the main camera's position; Unity removes the temporary source
		// after the clip ends.
		AudioSource.PlayClipAtPoint(audio_finishTrigger, MainCamera.transform.position);
	}

	public void play_audio_gold_money___Trigger()
	{
		AudioSource.PlayClipAtPoint(audio_gold_money, MainCamera.transform.position);
	}

	//================================天空盒 (1 乳山, 2 迪士尼 亮, 3 北京 暗)
	public void set_skybox_bright()
	{
		set_skybox(2);
	}

	public void set_skybox_dark()
	{
		set_skybox(3);
	}

	void set_skybox(int type)
	{
		// Recorded even when MainCamera has no Skybox, in which case nothing visible changes. The
		// type indexes Scene_skybox directly, so it must be below that array's length.
		skybox_type = type;
		Skybox sky = MainCamera.GetComponent<Skybox>();
		if(sky != null)
		{
			sky.material = Scene_skybox[type];
		}
	}

	//================================公告
	public void notice_show_the_first_time()
	{
		if(has_show_notice)
		{
			return;
		}
		// Set before the fetch, so later calls return at once whether or not the fetch succeeds.
		has_show_notice = true;
		GetComponent<Billboard>().get_NoticeFromWeb();
	}

	public void Instantiate_Notice()
	{
		// The prefab's root needs a UILabel; it gets notice_01 as it stands at this moment.
		GameObject notice = (GameObject)Instantiate(Notice_prefab);
		notice.GetComponent<UILabel>().text = notice_01;
	}

	//================================地图界面的名字输入框 (CheckInput 在同一物体上)
	public void Set_inputName_Map()
	{
		CheckInput check_input = GetComponent<CheckInput>();
		// Both name fields get the same value.
		check_input.inputField.value = player_name;
		check_input.inputField_up_02.value = player_name;
	}

	public void afer_check_inputName_02(string name)
	{
		player_name = name;
		// Stored under a fixed key with no account prefix and saved at once, then both input
		// fields are refreshed.
		PlayerPrefs.SetString("ttbcd_PlayerNickName", name);
		PlayerPrefs.Save();
		Set_inputName_Map();
	}

	//================================充值点 (金额同 chooseCar02.decide_jifei_money_between)
	public static void jifei_point_01_success() { add_money_from_jifei(1000); }
	public static void jifei_point_02_success() { add_money_from_jifei(2000); }
	public static void jifei_point_03_success() { add_money_from_jifei(3500); }
	public static void jifei_point_04_success() { add_money_from_jifei(5000); }
	public static void jifei_point_05_success() { add_money_from_jifei(7000); }
	public static void jifei_point_06_success() { add_money_from_jifei(9000); }
	public static void jifei_point_07_success() { add_money_from_jifei(13000); }

	static void add_money_from_jifei(int money)
	{
		your_money += money;
		// This is the same per-account key data_handle reads, saved at once so the new balance
		// survives a quit.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", your_money);
		PlayerPrefs.Save();
	}
}
