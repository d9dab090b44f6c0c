/*
 * Runs the car showroom. It steps through car numbers 1 to totalALL_net.Car_nb with wraparound and
 * shows that car's model, info object, lock, buy button and price label according to ownership.
 * The shopping, modify and introduce panels are guarded by static flags on totalALL_net, so while
 * any of them is open, browsing, buying and the other panels are refused. Buying deducts the
 * price, saves ownership and money to PlayerPrefs under the login name, and grants one-time reward
 * bonuses. Choosing an owned car loads a track scene chosen by chooseMap02.current_showMap.
 */
using UnityEngine;

public class chooseCar02 : MonoBehaviour {
	
	/// <summary>
	/// Static, so the selected car number is shared and kept across scene loads. Its range is 1 to
	/// totalALL_net.Car_nb.
	/// </summary>
	public static int current_showCar = 1;
	
	public GameObject mainCamera;
	
	public GameObject totalAll_obj;
	
	public GameObject Panel_shopping;
	public GameObject Panel_Car_modify;
	public GameObject Panel_Car_introduce;
	/// <summary>
	/// Read from Panel_Car_modify in Start. The modify and introduce buttons call reset_parameter
	/// on it, so Start must run before them.
	/// </summary>
	private Car_modify car_modify;
	
	/// <summary>
	/// Indexed by car number from 1, so it needs Car_nb + 1 entries, and element 0 is never touched
	/// here.
	/// </summary>
	public GameObject[] carInfo;
	/// <summary>
	/// Written by check_has_bought and read there to choose whether the price label shows.
	/// </summary>
	private bool has_bought = true;
	
	public GameObject sign_haveCar;
	public GameObject Btn_modify;
	
	public GameObject totalALL_net_obj;
	private totalALL_net total_ALL_net;
	
	public GameObject car_buy_Button;
	public GameObject dark_Btn_sprite;
	
	
	public GameObject car_lock;
	public GameObject label_car_Price_back;
	public GameObject car_label_price_update;
	
	/// <summary>
	/// Like every panel opener, this returns if any panel flag is set. It hides the car models
	/// before the panel appears.
	/// </summary>
	public void Btn_go_to_shopping() {
				
		if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		disable_showCars();
		Panel_shopping.SetActiveRecursively(true);
		totalALL_net.isShopping = true;
	}
	
	/// <summary>
	/// check_has_bought re-activates the current car's model that was hidden on opening and
	/// refreshes the lock and buy button.
	/// </summary>
	public void btn_return_from_shopping() {
				check_has_bought(current_showCar);
		
		Panel_shopping.SetActiveRecursively(false);
		totalALL_net.isShopping = false;
		
	}
	
	
	/// <summary>
	/// Hides info objects 1 to Car_nb, then shows only the current car's.
	/// </summary>
	private void control_carInfo(int currentCar) {
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			carInfo[i].SetActiveRecursively(false);
		}
		carInfo[currentCar].SetActiveRecursively(true);
	}
	
	
	public void Btn_go_to_modifying() {
				
		if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		
		disable_showCars();
		
		Panel_Car_modify.SetActiveRecursively(true);
		totalALL_net.isModifying = true;
		
		car_modify.reset_parameter();
		
	}
	
	
	/// <summary>
	/// Picks the page for the current car before raising the flag, and also resets the modify
	/// panel's parameters.
	/// </summary>
	public void Btn_go_to_introduce() {
		if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		
		if(totalALL_net.is_introduce_car) {
			return;
		}	
		
		disable_showCars();
		
		Panel_Car_introduce.SetActiveRecursively(true);
		check_show_which_page( current_showCar );
		totalALL_net.is_introduce_car = true;
		car_modify.reset_parameter();
	}
	
	/// <summary>
	/// Zero-based, unlike the car arrays: car n shows element n-1, so car 1 shows element 0.
	/// </summary>
	public GameObject[] introduec_page = new GameObject[9];
	private void check_show_which_page(int current_car) {
		for(int i=0; i<totalALL_net.Car_nb; i++) {
			introduec_page[i].SetActiveRecursively(false);
		}
		introduec_page[current_car-1].SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Refused while an in-app purchase is running or the shop is open, so the panel stays until
	/// those finish.
	/// </summary>
	public void btn_return_from_modifying() {
				if(IAPTools.isNowBuying) {
			return;
		}
		
		if(totalALL_net.isShopping) {
			return;
		}
		
		check_has_bought(current_showCar);

		
		Panel_Car_modify.SetActiveRecursively(false);
		totalALL_net.isModifying = false;
		
		
	}
	
	public void btn_return_from_introduce() 
	{
				
		if(IAPTools.isNowBuying) {
			return;
		}
		
		if(totalALL_net.isShopping) {
			return;
		}
		
		check_has_bought(current_showCar);
		Panel_Car_introduce.SetActiveRecursively(false);
		totalALL_net.is_introduce_car = false;
	}
	
	// Use this for initialization
	void Start () {
		total_ALL_net = totalALL_net_obj.GetComponent<totalALL_net>();
		car_modify = Panel_Car_modify.GetComponent<Car_modify>();
		
		// The showroom opens on whatever car current_showCar still holds from earlier.
		check_has_bought(current_showCar);
	}
	
	
	/// <summary>
	/// Indexed by car number from 1, like carInfo.
	/// </summary>
	public GameObject[] car_models;
	
	/// <summary>
	/// Ownership comes from totalALL_net.yourCar_has_Bought, and any value other than 1 counts as
	/// not owned. That case shows the lock, buy button and price label.
	/// </summary>
	public void check_has_bought(int current_showCar) {
		
		if(totalALL_net.yourCar_has_Bought[current_showCar] == 1) {
			has_bought = true;
			car_lock.active = false;
			car_buy_Button.SetActiveRecursively(false);
		} else {
			has_bought = false;
			car_lock.active = true;
			car_buy_Button.SetActiveRecursively(true);
		}
		
		
		// Exactly one model ends up active: the one matching the car number passed in.
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			if(current_showCar != i) {
				car_models[i].SetActiveRecursively(false);
			} else {
				car_models[i].SetActiveRecursively(true);
			}
		}

		if(has_bought)
		{
			label_car_Price_back.active = false;
			car_label_price_update.SetActiveRecursively(false);			
		} 
		else 
		{
			label_car_Price_back.active = true;
			car_label_price_update.SetActiveRecursively(true);
		}	
	}
	
	
	
	public void disable_showCars() {
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			car_models[i].SetActiveRecursively(false);
		}
	}
	
	
	/// <summary>
	/// Steps forward with wraparound. With Car_nb 9, car 9 fails 9 &lt;= 8 and goes back to car 1.
	/// </summary>
	public void nextCar_button() {
				if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		
		if(current_showCar <= totalALL_net.Car_nb-1) {
			current_showCar++;
		} else {
			current_showCar = 1;
		}
		control_carInfo(current_showCar);
		check_has_bought( current_showCar );
		check_haveCar( current_showCar );
	}
	
	/// <summary>
	/// Refreshes the current car's display without changing the selection.
	/// </summary>
	public void contrl_showing() {
		control_carInfo(current_showCar);
		check_has_bought( current_showCar );
		check_haveCar( current_showCar );
	}
	
	/// <summary>
	/// Steps back with wraparound: car 1 goes to car Car_nb.
	/// </summary>
	public void lastCar_button() {
		
				if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		if(current_showCar > 1) {
			current_showCar--;
		} else {
			current_showCar = totalALL_net.Car_nb;
		}
		control_carInfo(current_showCar);
		check_has_bought( current_showCar );
		check_haveCar( current_showCar );
	}
	
	
	
	/// <summary>
	/// Prices by car number, so car 1 costs 10 and car 5 costs 150. Browsing never reaches entry 0.
	/// </summary>
	public int[] carPriceNew = new int[] {0,10, 20, 40, 80, 150};
	public void buy_car() {
				if(totalALL_net.isShopping) {
			return;
		}
		if(totalALL_net.isModifying) {
			return;
		}
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		// If money is short, nothing changes. Worked example: money 25 buying car 2 at 20 leaves
		// 5. The reward checks then add 100 for cross_time and 100 for new_car if neither was
		// earned before, and 205 is saved.
		if(totalALL_net.your_money >= carPriceNew[current_showCar]) {
			car_buy_Button.SetActiveRecursively(false);
			totalALL_net.your_money -= carPriceNew[current_showCar];
			
			// The key is login name + "_Car" + number, and check_haveCar reads the same key. This
			// write must therefore come before check_haveCar or the modify button stays dark.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_Car"+current_showCar, 1);			
			totalALL_net.yourCar_has_Bought[current_showCar] = 1;
			check_has_bought( current_showCar );			
			check_haveCar( current_showCar );
			
			
			// Each check sets its flag to 1 and saves it, so every bonus is paid once. The bonuses
			// are added before your_money is saved below, so they are saved in the same step.
			check_for_cross_time(current_showCar);
			check_for_city_manager_02(current_showCar);
			check_for_new_car();
			check_for_time_forward(current_showCar);
			check_for_rich_boy(current_showCar);
			check_for_friend_of_audi(current_showCar);
			check_for_landOwener();
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money", totalALL_net.your_money);
			
			PlayerPrefs.Save(); 
		}
	}
	
	
	

	
		
	private void decide_jifei_money_between(int money_between) {
		if(money_between <= 1000) {
			totalALL_net.jifei_index_new = 401;
			totalALL_net.jifei_between_add = 1000;
			totalALL_net.jifei_need_money = 1;
			
		} else if(money_between <= 2000) {
			totalALL_net.jifei_index_new = 402;
			totalALL_net.jifei_between_add = 2000;
			totalALL_net.jifei_need_money = 2;
		} else if(money_between <= 3500) {
			totalALL_net.jifei_index_new = 403;
			totalALL_net.jifei_between_add = 3500;
			totalALL_net.jifei_need_money = 3;
		} else if(money_between <= 5000) {
			totalALL_net.jifei_index_new = 404;
			totalALL_net.jifei_between_add = 5000;
			totalALL_net.jifei_need_money = 4;
		} else if(money_between <= 7000) {
			totalALL_net.jifei_index_new = 405;
			totalALL_net.jifei_between_add = 7000;
			totalALL_net.jifei_need_money = 5;
		} else if(money_between <= 9000) {
			totalALL_net.jifei_index_new = 406;
			totalALL_net.jifei_between_add = 9000;
			totalALL_net.jifei_need_money = 6;
		} else if(money_between <= 13000) {
			totalALL_net.jifei_index_new = 407;
			totalALL_net.jifei_between_add = 13000;
			totalALL_net.jifei_need_money = 8;
		} 
	}
	
	
	/// <summary>
	/// Marks the current car owned without checking or deducting money, then runs the same reward
	/// checks. It saves ownership and money under keys without the login-name prefix.
	/// </summary>
	public void buy_car_jifei() {
			car_buy_Button.SetActiveRecursively(false);
			PlayerPrefs.SetInt("Car"+current_showCar, 1);			
			totalALL_net.yourCar_has_Bought[current_showCar] = 1;
			check_has_bought( current_showCar );			
			check_haveCar( current_showCar );
			
			
			check_for_cross_time(current_showCar);
			check_for_city_manager_02(current_showCar);
			check_for_new_car();
			check_for_time_forward(current_showCar);
			check_for_rich_boy(current_showCar);
			check_for_friend_of_audi(current_showCar);
			check_for_landOwener();
			
			PlayerPrefs.SetInt("your_money", totalALL_net.your_money);
			
			PlayerPrefs.Save();
	}
	
	
	private void decide_jifei_money(int current_car) {
		switch(current_car) {
		case 2: totalALL_net.jifei_need_money = 1; totalALL_net.jifei_index_new = 102; break;
		case 3: totalALL_net.jifei_need_money = 1.5f; totalALL_net.jifei_index_new = 103; break;
		case 4: totalALL_net.jifei_need_money = 2; totalALL_net.jifei_index_new = 104;  break;
		
		case 5: totalALL_net.jifei_need_money = 2.5f; totalALL_net.jifei_index_new = 105; break;
		case 6: totalALL_net.jifei_need_money = 3; totalALL_net.jifei_index_new = 106;  break;
		case 7: totalALL_net.jifei_need_money = 4; totalALL_net.jifei_index_new = 107;  break;
			
		case 8: totalALL_net.jifei_need_money = 5; totalALL_net.jifei_index_new = 108;  break;
		case 9: totalALL_net.jifei_need_money = 6; totalALL_net.jifei_index_new = 109;  break;
		}
		
	}
	
	
	
	private void check_for_sell_iceCream(int current_ShowCar) {
		if(totalALL_net.sell_iceCream == 1) {
			return;
		}
		if(current_ShowCar != 3) {
			return;
		}

		if(totalALL_net.sell_iceCream == 0) {
			totalALL_net.sell_iceCream = 1;
			totalALL_net.your_money += 100;
			PlayerPrefs.SetInt("sell_iceCream", 1);
		}
	}
	
	/// <summary>
	/// The first purchase of any car pays 100, once.
	/// </summary>
	private void check_for_new_car() {
		if(totalALL_net.new_car == 0) {
			totalALL_net.new_car = 1;
			totalALL_net.your_money += 100;
			PlayerPrefs.SetInt("new_car", 1);
		}
	}
	
	private void check_for_soul_king(int current_ShowCar) {
		if(totalALL_net.soul_king == 1) {
			return;
		}
		if(current_ShowCar != 2 && current_ShowCar != 5) {
			return;
		}
		
		
		if(totalALL_net.yourCar_has_Bought[2] == 1 && totalALL_net.yourCar_has_Bought[5] == 1 &&totalALL_net.soul_king == 0) {
			totalALL_net.soul_king = 1;
			
			totalALL_net.your_money += 200;
			PlayerPrefs.SetInt("soul_king", 1);
		}		
	}
	
	private void check_for_friend_of_jiangli(int current_ShowCar) {
		
		if(totalALL_net.friend_of_jiangli == 1) {
			return;
		}
		
		if(current_ShowCar != 6 && current_ShowCar != 8) {
			return;
		}
		
		
		if(totalALL_net.yourCar_has_Bought[6] == 1 && totalALL_net.yourCar_has_Bought[8] == 1 &&totalALL_net.friend_of_jiangli == 0) {
			totalALL_net.friend_of_jiangli = 1;
			totalALL_net.your_money += 500;
			PlayerPrefs.SetInt("friend_of_jiangli", 1);
		}		
	}
	
	/// <summary>
	/// Pays 1000 once, only when every car from 1 to Car_nb is owned; any unowned car returns
	/// early.
	/// </summary>
	private void check_for_landOwener() {
		
		///检测是否已经买过了
		if(totalALL_net.landOwener == 1) {
			return;
		}
		
		
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			if(totalALL_net.yourCar_has_Bought[i] != 1) {
				return;
			}
		}
		
		if(totalALL_net.landOwener == 0) {
			totalALL_net.landOwener = 1;
			PlayerPrefs.SetInt("landOwener", 1);
			totalALL_net.your_money += 1000;
		}		
	}
		
	/// <summary>
	/// A pair reward: it checks only when the car just bought is 3 or 7, and pays 500 once when
	/// both are owned.
	/// </summary>
	private void check_for_time_forward(int current_ShowCar) {

		if(totalALL_net.time_forward == 1) {
			return;
		}

		if(current_ShowCar != 3 && current_ShowCar != 7) {
			return;
		}


		if(totalALL_net.yourCar_has_Bought[3] == 1 && totalALL_net.yourCar_has_Bought[7] == 1 &&totalALL_net.time_forward == 0) {
			totalALL_net.time_forward = 1;
			totalALL_net.your_money += 500;
			PlayerPrefs.SetInt("time_forward", 1);
		}		
	}
	
	
	
	/// <summary>
	/// Buying car 2 pays 100, once.
	/// </summary>
	private void check_for_cross_time(int current_ShowCar) {
		if(totalALL_net.cross_time == 1) {
			return;
		}
		if(current_ShowCar != 2) {
			return;
		}
		if(totalALL_net.cross_time == 0) {
			totalALL_net.cross_time = 1;
			totalALL_net.your_money += 100;
			PlayerPrefs.SetInt("cross_time", 1);
		}
	}
	
	
	/// <summary>
	/// Buying car 5 pays 150, once.
	/// </summary>
	private void check_for_city_manager_02(int current_ShowCar) {
		if(totalALL_net.city_manager_02 == 1) {
			return;
		}
		if(current_ShowCar != 5) {
			return;
		}
		if(totalALL_net.city_manager_02 == 0) {
			totalALL_net.city_manager_02 = 1;
			totalALL_net.your_money += 150;
			PlayerPrefs.SetInt("city_manager_02", 1);
		}
	}
	
	/// <summary>
	/// A pair reward for cars 1 and 4 together, paying 200 once. It is checked only when one of
	/// them was just bought.
	/// </summary>
	private void check_for_friend_of_audi(int current_ShowCar) {

		if(totalALL_net.friend_of_audi == 1) {
			return;
		}

		if(current_ShowCar != 1 && current_ShowCar != 4) {
			return;
		}


		if(totalALL_net.yourCar_has_Bought[1] == 1 && totalALL_net.yourCar_has_Bought[4] == 1 &&totalALL_net.friend_of_audi == 0) {
			totalALL_net.friend_of_audi = 1;
			totalALL_net.your_money += 200;
			PlayerPrefs.SetInt("friend_of_audi", 1);
		}		
	}
	
	/// <summary>
	/// Buying car 9 pays 800, once.
	/// </summary>
	private void check_for_rich_boy(int current_ShowCar) {
		if(totalALL_net.rich_boy == 1) {
			return;
		}
		if(current_ShowCar != 9) {
			return;
		}
		if(totalALL_net.rich_boy == 0) {
			totalALL_net.rich_boy = 1;
			totalALL_net.your_money += 800;
			PlayerPrefs.SetInt("rich_boy", 1);
		}
	}
	
	
	
	public void show_Panel_money_not_enough() {
	}
	
	public void show_jifei_Panel_money_not_enough() {
	}
	
	
	
	
	
	/// <summary>
	/// Hides all car models, but only when no panel is open.
	/// </summary>
	public void return_Btn() {
		
				if(totalALL_net.isShopping) {
			return;
		}
		
		if(totalALL_net.isModifying) {
			return;
		}
		
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			car_models[i].SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Starts a race with the current car. dark_Btn_sprite is active when check_haveCar found no
	/// saved ownership in PlayerPrefs, and the array test covers the in-memory record, so both must
	/// show the car as owned.
	/// </summary>
	public void chooseCar_Btn() {
		
				if(totalALL_net.isShopping) {
			return;
		}
		if(totalALL_net.isModifying) {
			return;
		}
		if(totalALL_net.is_introduce_car) {
			return;
		}
		
		if(dark_Btn_sprite.active) {
			return;
		}
		if(totalALL_net.yourCar_has_Bought[current_showCar] == 0) {
			return;
		}
		
		mainCamera.SetActive( true );
		
		// Clears static driving flags so the new race does not begin with a leftover wall hit or
		// throttle state.
		NewDriving_net.run_into_wall = false;
		NewDriving_net.throttle_is_pressed = false;
		
		// Map numbers 1 to 6 and 7 to 12 load matching scene names without and with "_R", and 13
		// and 14 load their own scenes. Any other number loads nothing, but the reset and model
		// hiding below still run.
		switch(chooseMap02.current_showMap) {
		
	case 1:			Application.LoadLevelAsync("Saidao1_test_suc_ok"); break;		
	case 7:			Application.LoadLevelAsync("Saidao1_R_test_suc_ok"); break;	
			
	case 2:			Application.LoadLevelAsync("Saidao2_test_suc_ok"); 	break; 	
	case 8:			Application.LoadLevelAsync("Saidao2_R_test_suc_ok"); 	break;
	
	case 3:			Application.LoadLevelAsync("Saidao4_test_suc_ok"); 	break;	
	case 9:			Application.LoadLevelAsync("Saidao4_R_test_suc_ok");break; 
	
	case 4:			Application.LoadLevelAsync("Saidao5_test_suc_ok"); 			break;	
	case 10:		Application.LoadLevelAsync("Saidao5_R_test_suc_ok"); 		break;		
	
	
	case 5:			Application.LoadLevelAsync("Saidao6_test_suc_ok"); break;	
	case 11:		Application.LoadLevelAsync("Saidao6_R_test_suc_ok"); break;	
	
		case 6:			Application.LoadLevelAsync("Saidao9_test_suc_ok"); break;	
	case 12:		Application.LoadLevelAsync("Saidao9_R_test_suc_ok"); break;	
	
		///new add because suidao 7 8 cannot play 
	case 13:			Application.LoadLevelAsync("Saidao7_big_test_suc_ok"); break;	
	
	case 14:			Application.LoadLevelAsync("Saidao8_big_test_suc_ok"); break;
	

	
		default:
			break;
		}
		
		// Resets static race state, with the player's placing starting at 1.
		totalALL_net.has_do_once = false;
		totalALL_net.playerCar_current_PaiMing = 1;
		
		for(int i=1; i<=totalALL_net.Car_nb; i++) {
			car_models[i].SetActiveRecursively(false);
		}
	}//////通往startGame 从这里开始
	
	
	
	
	
	private void handle_after_Btn_go_startGame(){
		
		string temp_street_and_map_name = "";
		
		switch(chooseMap02.current_showMap) {
		case 1: 
			temp_street_and_map_name = "rushan_mapState_001";
			totalALL_net.stagePass_need_lap = 2;
			totalALL_net.lap_add_need_already_Value = 183;
			break;
		case 2: 
			temp_street_and_map_name = "dishini_mapState_003";
			totalALL_net.stagePass_need_lap = 2; 	
			totalALL_net.lap_add_need_already_Value = 310;
			break;
		case 3: 
			temp_street_and_map_name = "beijing_mapState_004";
			totalALL_net.stagePass_need_lap = 2; 
			totalALL_net.lap_add_need_already_Value = 165;
			break;
		}
		
		total_ALL_net.async = Application.LoadLevelAsync(temp_street_and_map_name);
		
		total_ALL_net.Action_for_startGame(chooseMap02.current_showMap);
	}
	
	
	
	
	/// <summary>
	/// Closes all three panels and restores the owned-car buttons, then recomputes lock, info and
	/// buttons for the current car.
	/// </summary>
	public void reset_parameter() {
		Panel_shopping.SetActiveRecursively(false);
		Panel_Car_modify.SetActiveRecursively(false);
		Panel_Car_introduce.SetActiveRecursively(false);
		Btn_modify.SetActiveRecursively(true);
		dark_Btn_sprite.SetActiveRecursively(false);
		sign_haveCar.SetActiveRecursively(true);
		
		check_has_bought(current_showCar);
		control_carInfo(current_showCar);
		
		contrl_showing();
	}
	
	
	
	/// <summary>
	/// Ownership here comes from PlayerPrefs under the login-name key. A missing key reads as 0,
	/// which hides the owned sign and modify button and shows the dark button instead.
	/// </summary>
	private void check_haveCar(int currentCar) {
		if(PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName","")+"_Car" + currentCar) == 1) {
			sign_haveCar.SetActiveRecursively(true);
			Btn_modify.SetActiveRecursively(true);
			dark_Btn_sprite.SetActiveRecursively(false);
		} else {
			sign_haveCar.SetActiveRecursively(false);
			Btn_modify.SetActiveRecursively(false);
			dark_Btn_sprite.SetActiveRecursively(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
