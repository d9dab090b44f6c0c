/*
 * Drives the map-selection screen. The static current_showMap (1-based) selects which map is
 * highlighted, and totalALL_net.Map_has_Bought, indexed by map number, decides the lock overlays
 * and the dark mask on the choose-car button. Most button handlers first return while
 * totalALL_net.show_give_money or is_showing_2rd_screen is set. The panel-opening ones then push
 * the map scroll view back, disable the name inputs and set is_showing_2rd_screen before showing a
 * panel. Unlocking a map spends money, grants first-time rewards and writes each change to
 * PlayerPrefs under keys prefixed with the stored login name.
 */
using UnityEngine;
using System.Collections;

public class chooseMap02 : MonoBehaviour {

	//================================抓挠点
	public GameObject totalALL_net_obj;
	private totalALL_net totalALL;
	
	/// <summary>
	/// Static, so the chosen map number (1 to 3) is shared by every instance and kept while this
	/// screen is hidden. It indexes Map_has_Bought directly and map_choosed as current_showMap-1.
	/// </summary>
	public static int current_showMap = 1;
	
	public GameObject dark_mask_for_btn_choose_car;
	
	/// <summary>
	/// One highlight per map, so index 0 is map 1.
	/// </summary>
	public GameObject[] map_choosed = new GameObject[3];
	/// <summary>
	/// Only maps 2 and 3 can be locked, so index 0 is map 2 and index 1 is map 3; unlock_map uses
	/// the same layout.
	/// </summary>
	public GameObject[] map_locked = new GameObject[2];
	public GameObject[] unlock_map = new GameObject[2];
	
	public UILabel UILabel_of_player_Name;
	
	public bool is_showing_2rd_screen;
	//==================================controlling Panel manage
	public GameObject Panel_praise;
	public GameObject Panel_ranking_list;
	public GameObject Panel_setup;
	public GameObject Panel_help_obj;
	public GameObject Panel_achieve_list;
	public GameObject Panel_quit_obj;
	public GameObject Panel_shop_01;
	public GameObject Panel_shop_02;
	public GameObject Panel_about_obj;
	public GameObject Panel_chooseCar;
	public GameObject touch_BoxCollider;
	public GameObject Panel_login_change_Code___obj;
	
	public GameObject Panel_Introduce_pics;
	public GameObject[] introduce_pics_map_01 = new GameObject[3];
	public GameObject[] introduce_pics_map_02 = new GameObject[6];
	public GameObject[] introduce_pics_map_03 = new GameObject[6];
	
	/// <summary>
	/// These counts match the lengths of the introduce_pics arrays above and cap intro_current_step
	/// for each map.
	/// </summary>
	private int map_01_intro___total_num = 3;
	private int map_02_intro___total_num = 6;
	private int map_03_intro___total_num = 6;

	/// <summary>
	/// 1-based step into the current map's picture array; the shown picture is at
	/// intro_current_step-1.
	/// </summary>
	public int intro_current_step = 1;
	//===================================
	
	public GameObject Scroll_View_Map_info;
	
	//新增与服务器发生请求的部分
	public WebLogic webLogic;
	
	public GameObject[] input_name = new GameObject[2] ;
	//====================================
	void Start () {

		// The component is cached here, but contrl_show_on_enter also fetches it if it is still
		// null, so it can run before Start.
		totalALL = totalALL_net_obj.GetComponent<totalALL_net>();	

		totalALL.notice_show_the_first_time();
	}
	
	
	void Update () {
	
	}



	public void contrl_show_on_enter()
	{
		// Both branches end by calling Set_inputName_Map; the null branch only fills the cache
		// first.
		if(totalALL == null)
		{
			totalALL = totalALL_net_obj.GetComponent<totalALL_net>();
			totalALL.Set_inputName_Map();
		}
		else
		{
			totalALL.Set_inputName_Map();
		}
		//============================
		contrl_show_dark_mask_for_btn_choose_car();
		contrl_show_map_choosed();
		contrl_show_map_about_locked_Info();

	}
	void decide_player_Name()
	{
		UILabel_of_player_Name.text = ""+GamePlayerInfo.myBaiscInfo.playerName;
	}
	
	void contrl_show_dark_mask_for_btn_choose_car()
	{
		
		// Map_has_Bought holds 0 for an unbought map. The mask covers the choose-car button until
		// the shown map is bought, matching the guard in btn_chooseCar.
		if(totalALL_net.Map_has_Bought[current_showMap] == 0)
		{
			dark_mask_for_btn_choose_car.SetActive(true);
		}
		else
		{
			dark_mask_for_btn_choose_car.SetActive(false);
		}
	
	}
	
	void contrl_show_map_choosed()
	{
		// Hides every highlight first so exactly one stays on. For example, current_showMap 2
		// turns on map_choosed[1].
		for(int i=0;i<map_choosed.Length;i++)
		{
			map_choosed[i].SetActive(false);
		}
		
		map_choosed[current_showMap-1].SetActive(true);		
	}
	void contrl_show_map_about_locked_Info()
	{
		for(int i=0;i<map_locked.Length;i++)
		{
			map_locked[i].SetActive(false);
		}
		
		for(int j=0;j<unlock_map.Length;j++)
		{
			unlock_map[j].SetActive(false);
		}
		
		
		// k is the map number. Map 1 is never locked here, and k-2 maps 2 and 3 onto indices 0 and
		// 1 of both overlay arrays.
		for(int k=2;k<=3;k++)
		{
			
			if(totalALL_net.Map_has_Bought[k] == 0)
			{
				map_locked[k-2].SetActive(true);	
				unlock_map[k-2].SetActive(true);
			}
			else
			{
				map_locked[k-2].SetActive(false);
				unlock_map[k-2].SetActive(false);				
			}
			
		}			
		
	}
	
	
	public void contrl_show_after_unlock_map()
	{
		contrl_show_dark_mask_for_btn_choose_car();
		contrl_show_map_choosed();
		contrl_show_map_about_locked_Info();
	}
	
	public void disable_input_name()
	{
		for(int k=0;k<input_name.Length;k++)
		{
			input_name[k].GetComponent<UIInput>().enabled = false;
		}
	}

	public void enable_input_name()
	{
		for(int k=0;k<input_name.Length;k++)
		{
			input_name[k].GetComponent<UIInput>().enabled = true;
		}
	}


	void btn_chooseMap(GameObject obj)
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}
		if(is_showing_2rd_screen)
		{
			return;
		}		
		
		string objName =obj.name;
		// The clicked object's name must end in two digits giving the map number; a name ending in
		// "03" gives 3. A non-numeric ending throws FormatException.
		current_showMap = int.Parse(objName.Substring(objName.Length - 2));
		
		contrl_show_on_enter();
		
	}


	void btn_praise()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		// This flag blocks every guarded button until something outside this class clears it.
		is_showing_2rd_screen = true;
		Panel_praise.SetActiveRecursively(true);	
	}

	void btn_ranking_list()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}		
		
		// Hides this screen about 0.03 s later through handle_hide_chooseMap, while the code below
		// still runs in this frame.
		StartCoroutine(handle_hide_chooseMap());
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		is_showing_2rd_screen = true;
		Panel_ranking_list.SetActiveRecursively(true);	
		Panel_ranking_list.GetComponent<ranking_list>().contrl_show_on_enter();
		
		Umeng.Analytics.Event("135");
	}

	public void disable_touch_BoxCollider()
	{
		touch_BoxCollider.GetComponent<BoxCollider>().enabled = false;
	}
	
	public void enable_touch_BoxCollider()
	{
		touch_BoxCollider.GetComponent<BoxCollider>().enabled = true;
	}




	void btn_setup()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		
		is_showing_2rd_screen = true;
		// The setup panel is opened through its own contrl_show_on_enter instead of being
		// activated here. The touch collider is switched off while it is shown.
		Panel_setup.GetComponent<Panel_setup>().contrl_show_on_enter();
	
		disable_touch_BoxCollider();
	}

	void btn_help()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}			
		
		// The value 999 is set on the help panel's static state before the panel opens.
		Panel_help.show_state = 999;
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();	
		
		is_showing_2rd_screen = true;
		Panel_help_obj.SetActiveRecursively(true);	
		Panel_help_obj.GetComponent<Panel_help>().contrl_show_on_enter();
	}
	void btn_achieve_list()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	

		StartCoroutine(handle_hide_chooseMap());
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		is_showing_2rd_screen = true;
		Panel_achieve_list.SetActiveRecursively(true);	
		Panel_achieve_list.GetComponent<achieve_list>().contrl_show_on_enter();
	}

	void btn_quit()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		is_showing_2rd_screen = true;
		Panel_quit_obj.SetActiveRecursively(true);	
	}
	void btn_shop_01()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		Set_depth_of_Scroll_View_Map_info();
		Scroll_View_Map_info.GetComponent<UIPanel>().depth = -90;
		disable_input_name();
		
		is_showing_2rd_screen = true;
		Panel_shop_01.SetActiveRecursively(true);
		Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();
		
		
		Umeng.Analytics.Event("106");
	}
	void btn_shop_02()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		Set_depth_of_Scroll_View_Map_info();
		Scroll_View_Map_info.GetComponent<UIPanel>().depth = -90;
		disable_input_name();
		
		is_showing_2rd_screen = true;
		Panel_shop_02.SetActiveRecursively(true);
		Panel_shop_02.GetComponent<Panel_shop>().contrl_show_on_enter();
		
		
		Umeng.Analytics.Event("106");
	}
	
	void btn_moreGame()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		// The store page opened depends on IAPTools.quDaoID. Ids 2, 3 and 5 open nothing, and any
		// id outside 0 to 5 falls to the default page.
		switch(IAPTools.quDaoID)
		{
		case 0:
			Application.OpenURL("http://mm.10086.cn/");
		break;
		case 1:
			Application.OpenURL("http://app.vmall.com/");
		break;
		case 2:
		break;
		case 3:
		break;
		case 4:
			Application.OpenURL ("http://play.cn/");
		break;
		case 5:
		break;
		default:
			Application.OpenURL ("http://play.cn/");
		break;
		}

	}

	void btn_change_Code()
	{
		
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	
		
		// current_ST is set before the panel's contrl_show_on_enter runs. This screen is
		// deactivated outright rather than marked with is_showing_2rd_screen.
		Panel_Login_Change_Code.current_ST = 3;
		this.gameObject.SetActive(false);
		Panel_login_change_Code___obj.SetActiveRecursively(true);
		Panel_login_change_Code___obj.GetComponent<Panel_Login_Change_Code>().contrl_show_on_enter();
	}

	void btn_about()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}				
		if(is_showing_2rd_screen)
		{
			return;
		}	

		Panel_about.show_state = 999;
		
		// The reward is given only on the first visit: achievement 26 and 200 money, with the flag
		// and new balance saved at once so a restart can't grant it again.
		if(totalALL_net.about_Us == 0)
		{
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(26);
			totalALL_net.about_Us = 1;
			totalALL_net.your_money = totalALL_net.your_money + 200;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_about_Us", 1);
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_your_money",totalALL_net.your_money);				
			PlayerPrefs.Save();
		}

		
		Set_depth_of_Scroll_View_Map_info();
		disable_input_name();
		
		
		is_showing_2rd_screen = true;
		Panel_about_obj.SetActiveRecursively(true);	
		Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
	}

	void btn_chooseCar()
	{
		
		
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}		
		
		// An unbought map stops here, before the screen is hidden.
		if(totalALL_net.Map_has_Bought[current_showMap] == 0)//未购买地图不能继续进入
		{
			return;	
		}
		
		StartCoroutine(handle_hide_chooseMap());
		
		Panel_chooseCar.SetActive(true);
		Panel_chooseCar.GetComponent<chooseCar03>().contrl_show_on_enter();
		
		auto_scale.need_reset_auto_size = false;
		
		decide_skybox_color();
	}

	void btn_chooseCar_02()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}		
		
		if(totalALL_net.Map_has_Bought[current_showMap] == 0)//未购买地图不能继续进入
		{
			return;	
		}
		
		StartCoroutine(handle_hide_chooseMap());
		
		// Unlike btn_chooseCar, the car panel stays inactive while the intro pictures play.
		// btn_toggle_to___chooseCar activates it after the last picture.
		Panel_chooseCar.SetActive(false);
		Panel_chooseCar.GetComponent<chooseCar03>().contrl_show_on_enter();
		
		auto_scale.need_reset_auto_size = false;
		
		decide_skybox_color();
		
		contrl_on_enter(current_showMap);
	}
	
	
	/// <summary>
	/// Starts the intro at step 1 and hides every picture of all three maps, then shows only the
	/// first picture of the given map. Any other map number leaves all pictures hidden.
	/// </summary>
	void contrl_on_enter(int current_map)
	{
		intro_current_step = 1;
		
		Panel_Introduce_pics.SetActiveRecursively(true);
		
		for(int i=0;i<introduce_pics_map_01.Length;i++)
		{
			introduce_pics_map_01[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_02.Length;i++)
		{
			introduce_pics_map_02[i].SetActive(false);
		}
		for(int i=0;i<introduce_pics_map_03.Length;i++)
		{
			introduce_pics_map_03[i].SetActive(false);
		}				
		
		switch(current_map)
		{
		case 1:
			introduce_pics_map_01[0].SetActive(true);
		break;
		case 2:
			introduce_pics_map_02[0].SetActive(true);
		break;
		case 3:
			introduce_pics_map_03[0].SetActive(true);
		break;
		}
		
	}
	
	//今后如果地图重新修改了，以下的代码就需要重新修改
	public void btn_touch_screen__on_introduce(int current_map)
	{
		
		// Each touch advances one picture. Passing the last one switches to the car panel and
		// clamps the step back. For map 1 the steps go 1, 2, 3, and on the fourth touch the step
		// reaches 4, the car panel opens, the step returns to 3 and picture index 2 is shown
		// again.
		intro_current_step++;
		
		switch(current_map)
		{
		case 1:
			if(intro_current_step > map_01_intro___total_num)
			{
				btn_toggle_to___chooseCar();
				intro_current_step = map_01_intro___total_num;
			}
			show_current_intro_pic___map_01();
		break;
		case 2:
			if(intro_current_step > map_02_intro___total_num)
			{
				btn_toggle_to___chooseCar();
				intro_current_step = map_02_intro___total_num;
			}
			show_current_intro_pic___map_02();
		break;
		case 3:
			if(intro_current_step > map_03_intro___total_num)
			{
				btn_toggle_to___chooseCar();
				intro_current_step = map_03_intro___total_num;
			}
			show_current_intro_pic___map_03();
		break;
		}
		
	}
	
	void btn_toggle_to___chooseCar()
	{
		Panel_chooseCar.SetActive(true);
		Panel_Introduce_pics.SetActive(false);
	}
	
	void show_current_intro_pic___map_01()
	{
		for(int i=0;i<introduce_pics_map_01.Length;i++)
		{
			introduce_pics_map_01[i].SetActive(false);
		}
		introduce_pics_map_01[intro_current_step - 1].SetActive(true);
	}
	
	void show_current_intro_pic___map_02()
	{
		for(int i=0;i<introduce_pics_map_02.Length;i++)
		{
			introduce_pics_map_02[i].SetActive(false);
		}
		introduce_pics_map_02[intro_current_step - 1].SetActive(true);
	}
	
	void show_current_intro_pic___map_03()
	{
		for(int i=0;i<introduce_pics_map_03.Length;i++)
		{
			introduce_pics_map_03[i].SetActive(false);
		}
		introduce_pics_map_03[intro_current_step - 1].SetActive(true);
	}

	public void decide_skybox_color()
	{
		// Map 2 gets the bright skybox and map 3 the dark one; map 1 leaves the skybox unchanged.
		switch(current_showMap)
		{
			case 2:
				totalALL.set_skybox_bright();
			break;
			case 3:
				totalALL.set_skybox_dark();
			break;
		}	
	}



	IEnumerator handle_hide_chooseMap()
	{
	
		// Deactivating the GameObject is the coroutine's last step, so stopping it on deactivation
		// cuts off nothing.
		yield  return  new  WaitForSeconds(0.03f);
		this.gameObject.SetActive(false);
	}

	public void Set_depth_of_Scroll_View_Map_info()
	{
		// -90 puts the map scroll view behind the panel being opened, and
		// Reset_depth_of_Scroll_View_Map_info puts it back to 2.
		Scroll_View_Map_info.GetComponent<UIPanel>().depth = -90;
	}
	
	public void Reset_depth_of_Scroll_View_Map_info()
	{
		Scroll_View_Map_info.GetComponent<UIPanel>().depth = 2;//恢复默认的状态
	}
	
	
	void btn_unlock_map(GameObject obj)
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}		
		if(is_showing_2rd_screen)
		{
			return;
		}
		
		// Everything from character 11 of the button name on is parsed as the map number. An
		// 11-character prefix followed by "3" gives map 3.
		int choose_doMap = int.Parse(obj.name.Substring(11));	
		
		
		
		// Affordability is checked against the balance before any first-purchase bonus below is
		// added.
		if(totalALL_net.your_money >= totalALL_net.Map_price[choose_doMap])
		{
			
		// The server receives the map as a 0-based index, so map 3 is sent as "2".
		webLogic.start_BuyMap(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(choose_doMap-1));//新增
		
		switch(choose_doMap)
		{
		case 1:
		break;
		case 2:
			Umeng.Analytics.Event("104");
		break;
		case 3:
			Umeng.Analytics.Event("105");
		break;
		}
		
		
		
			// The first purchase grants achievement 20 and 100 money before the price is taken.
			// With 500 money and a price of 300, the balance goes 500 to 600 to 300.
			if(totalALL_net.new_trip == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(20);
				totalALL_net.new_trip = 1;
				PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_new_trip", 1);	
				totalALL_net.your_money = totalALL_net.your_money + 100;
				PlayerPrefs.Save();
			}
			
			totalALL_net.your_money = totalALL_net.your_money - totalALL_net.Map_price[choose_doMap];
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_your_money",totalALL_net.your_money);	
		
			// The map is marked bought before check_for_trip_all_place, so this purchase counts
			// toward the all-maps reward.
			totalALL_net.Map_has_Bought[choose_doMap] = 1;
			check_for_trip_all_place();
		
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_Map_has_Bought"+choose_doMap, 1);	
			PlayerPrefs.Save();
		
		
			// Refreshes the mask, highlight and lock overlays from the updated Map_has_Bought.
			contrl_show_after_unlock_map();
		}
		else
		{
			// Too little money opens the second shop panel instead of buying.
			btn_shop_02();//进入商城
		}
	}
	
	//新增
	public void handle_for_sucess__buy_map()
	{
	}
	
	void check_for_trip_all_place()
	{
		if(totalALL_net.trip_all_place == 1)
		{return;}
		
		// Any map from 1 to Map_nb not marked 1 ends the check. Only when all are bought are
		// achievement 21 and the 500 money bonus granted, once, with the flag and balance saved.
		for(int i=1;i<=totalALL_net.Map_nb;i++)
		{
			if(totalALL_net.Map_has_Bought[i] != 1)
			{
				return;
			}
		}

		if(totalALL_net.trip_all_place == 0)
		{
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(21);
			totalALL_net.trip_all_place = 1;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_trip_all_place", 1);				

			totalALL_net.your_money = totalALL_net.your_money + 500;
			PlayerPrefs.SetInt(PlayerPrefs.GetString ("playerLoginName","")+"_your_money",totalALL_net.your_money);

			PlayerPrefs.Save();
		}
	}
	
	
	
	
}
