/*
 * Runs a car-upgrade screen for the car selected by chooseCar02.current_showCar. Each Btn_ handler
 * compares the player's money with a price indexed by one stat's current level, then spends it,
 * raises the level, saves to PlayerPrefs, reports the change through webLogic and redraws the
 * level sprites. All levels and money live in static fields of totalALL_net. Other scripts request
 * a redraw by setting isChanged_just_before, and handle_for_modify_er pays a one-time bonus once
 * every car has been modified.
 */
using UnityEngine;

public partial class Car_modify : MonoBehaviour {
	public GameObject IAPObj;
	private IAPTools IAP_Tools;

	/// <summary>
	/// Polled every frame by Update; setting it true from anywhere triggers one redraw, after which
	/// it is cleared.
	/// </summary>
	public static bool isChanged_just_before = false;
	/// <summary>
	/// Direction of the pending volume change: 1 is set by btn_Volume_add and 2 by
	/// btn_Volume_minus.
	/// </summary>
	public static int change_Volume_type = 1;
	
	public GameObject ALL_game_SOUND;
	private totalALL_net total_all;

	public GameObject Panel_chooseCar02;
	private chooseCar02 choose_Car02;

	/// <summary>
	/// Indexed 0 torque, 1 max speed, 2 NO2, 3 throttle by check_current_Car_modify_Information;
	/// volume has no entry here.
	/// </summary>
	public GameObject[] Button_up_level = new GameObject[4];
	public GameObject[] total_price_label = new GameObject[4];
	
	/// <summary>
	/// Five pips per stat: level N lights entries 0 to N-1, so every level must stay within 0 to 5.
	/// </summary>
	public GameObject[] Show_level_Sprite_of_Torque = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_MaxSpeed = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_NO2_Speed = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_Throttle = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_Volume = new GameObject[5];
	
	// Use this for initialization
	void Start () {
		// IAP_Tools stays null when no object tagged jifei exists.
		IAPObj = GameObject.FindWithTag("jifei");	
		if (IAPObj != null) {
			IAP_Tools = IAPObj.GetComponent<IAPTools>();
		}
		
		total_all = ALL_game_SOUND.GetComponent<totalALL_net>();
		choose_Car02 = Panel_chooseCar02.GetComponent<chooseCar02>();
	}
	
	// Update is called once per frame
	void Update () {

		if (isChanged_just_before) {
			// Cleared before the redraw, so one request causes exactly one refresh.
			isChanged_just_before = false;
			check_current_Car_modify_Information();
		}	
		
	}
	public void reset_parameter() {
		check_current_Car_modify_Information();
	}
	
	public void Btn_MaxSpeed_level_Up() {
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		// Level 5 is the cap, and nothing is spent at the cap.
		if (totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar] == 5) {
			return;
		}
		// The price is looked up by the current level, so going from level 2 to 3 costs
		// level_up_price[2]. The check uses the balance before the bonus below is added.
		if (totalALL_net.your_money >= totalALL_net.level_up_price[totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]]) {	
			// The car is marked as modified before handle_for_modify_er runs, because that method
			// pays out only when every car is marked.
			totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();	
			// The first upgrade ever adds 100 before the price is taken. For example, a balance of
			// 300 and a price of 250 leave 150.
			if (totalALL_net.knife_cow == 0) {
				totalALL_net.knife_cow = 1;
				totalALL_net.your_money += 100; 
				PlayerPrefs.SetInt("knife_cow", 1);
			}						
			totalALL_net.your_money -= totalALL_net.level_up_price[totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]];
			
			totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]++;
			// Sends current_showCar - 1 as a string with stat code "1"; the NO2 and throttle
			// handlers send "3" and "4".
			Panel_chooseCar03.GetComponent<chooseCar03>().webLogic.start_ModifyCar(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(chooseCar02.current_showCar-1),"1","1");
			PlayerPrefs.SetInt("Car_MaxSpeed" + chooseCar02.current_showCar, totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]);
			// Money is saved under a key prefixed with the stored login name, while the level keys
			// use only the car index.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money", totalALL_net.your_money);
			PlayerPrefs.Save();			
			check_current_Car_modify_Information();
		}
		else {	
		}
	}
	
	/// <summary>
	/// Same flow as Btn_MaxSpeed_level_Up, applied to the NO2 level with stat code "3".
	/// </summary>
	public void Btn_NO2_MaxSpeed_level_Up() {
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		if (totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar] == 5) {
			return;
		}
		if (totalALL_net.your_money >= totalALL_net.level_up_price[totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]]) {
			totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();	
			
			if (totalALL_net.knife_cow == 0) {
				totalALL_net.knife_cow = 1;
				totalALL_net.your_money += 100; 
				PlayerPrefs.SetInt("knife_cow", 1);
			}						
			totalALL_net.your_money -= totalALL_net.level_up_price[totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]];
			
			totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]++;
			Panel_chooseCar03.GetComponent<chooseCar03>().webLogic.start_ModifyCar(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(chooseCar02.current_showCar-1),"3","1");
			PlayerPrefs.SetInt("Car_NO2_Speed" + chooseCar02.current_showCar, totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money", totalALL_net.your_money);
			PlayerPrefs.Save();
			check_current_Car_modify_Information();
		}
		else {	
		}
	}
	/// <summary>
	/// Same flow as Btn_MaxSpeed_level_Up, applied to the throttle level with stat code "4".
	/// </summary>
	public void Btn_Throttle_level_Up() {
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		if (totalALL_net.Car_Throttle[chooseCar02.current_showCar] == 5) {
			return;
		}
		if (totalALL_net.your_money >= totalALL_net.level_up_price[totalALL_net.Car_Throttle[chooseCar02.current_showCar]]) {
			totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();	
			
			if (totalALL_net.knife_cow == 0) {
				totalALL_net.knife_cow = 1;
				totalALL_net.your_money += 100; 
				PlayerPrefs.SetInt("knife_cow", 1);
			}						
			totalALL_net.your_money -= totalALL_net.level_up_price[totalALL_net.Car_Throttle[chooseCar02.current_showCar]];
			
			totalALL_net.Car_Throttle[chooseCar02.current_showCar]++;
			Panel_chooseCar03.GetComponent<chooseCar03>().webLogic.start_ModifyCar(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(chooseCar02.current_showCar-1),"4","1");
			PlayerPrefs.SetInt("Car_Throttle" + chooseCar02.current_showCar, totalALL_net.Car_Throttle[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money", totalALL_net.your_money);
			PlayerPrefs.Save();
			check_current_Car_modify_Information();
		}
		else {	
		}
	}
	

	/// <summary>
	/// Raises torque by one for the shown car without checking the cap or the purchase flag and
	/// without deducting a price; the only money change is the one-time 100 bonus. Money is saved
	/// under the plain your_money key, not the login-prefixed key.
	/// </summary>
	public void Torque_level_Up() {
		totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();	

		if (totalALL_net.knife_cow == 0) {
			totalALL_net.knife_cow = 1;
			totalALL_net.your_money += 100; 
			PlayerPrefs.SetInt("knife_cow", 1);
		}			

		totalALL_net.Car_Torque[chooseCar02.current_showCar]++;
		PlayerPrefs.SetInt("Car_Torque" + chooseCar02.current_showCar, totalALL_net.Car_Torque[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL_net.your_money);
		PlayerPrefs.Save();
		check_current_Car_modify_Information();
		
	}
	/// <summary>
	/// Same as Torque_level_Up, applied to max speed.
	/// </summary>
	public void MaxSpeed_level_Up() {
		totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();	

		if (totalALL_net.knife_cow == 0) {
			totalALL_net.knife_cow = 1;
			totalALL_net.your_money += 100; 
			PlayerPrefs.SetInt("knife_cow", 1);
		}			

		totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]++;
		PlayerPrefs.SetInt("Car_MaxSpeed" + chooseCar02.current_showCar, totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL_net.your_money);
		PlayerPrefs.Save();
		check_current_Car_modify_Information();
		
	}
	
	/// <summary>
	/// Same as Torque_level_Up, applied to the NO2 level.
	/// </summary>
	public void NO2_MaxSpeed_level_Up() {
		totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();	

		if (totalALL_net.knife_cow == 0) {
			totalALL_net.knife_cow = 1;
			totalALL_net.your_money += 100; 
			PlayerPrefs.SetInt("knife_cow", 1);
		}			

		totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]++;
		PlayerPrefs.SetInt("Car_NO2_Speed" + chooseCar02.current_showCar, totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL_net.your_money);
		PlayerPrefs.Save();
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Same as Torque_level_Up, applied to throttle.
	/// </summary>
	public void Throttle_level_Up() {
		totalALL_net.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();
		
		if (totalALL_net.knife_cow == 0) {
				totalALL_net.knife_cow = 1;
				totalALL_net.your_money += 100; 
				PlayerPrefs.SetInt("knife_cow", 1);
		}
		
		
		totalALL_net.Car_Throttle[chooseCar02.current_showCar]++;
		PlayerPrefs.SetInt("Car_Throttle" + chooseCar02.current_showCar, totalALL_net.Car_Throttle[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL_net.your_money);
		PlayerPrefs.Save();
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Volume is not bought with money, and the level is not changed here. When isNoIAPVersion is
	/// false, only the direction is recorded; otherwise buyItem(7) is started.
	/// </summary>
	private void btn_Volume_add() {
		
		if(IAPTools.isNowBuying) return;
		
		if (totalALL_net.Car_Volume[chooseCar02.current_showCar] == 5) {
			return;
		}	
		if(!IAPTools.isNoIAPVersion){
			change_Volume_type = 1;
			return;
		}
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		change_Volume_type = 1;
		IAP_Tools.buyItem(7);
	}	
	
	/// <summary>
	/// Mirror of btn_Volume_add, with a floor of 1 instead of a cap of 5 and direction 2.
	/// </summary>
	private void btn_Volume_minus() {
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		if (totalALL_net.Car_Volume[chooseCar02.current_showCar] == 1) {
			return;
		}
		
		if(!IAPTools.isNoIAPVersion){
			change_Volume_type = 2;
			return;
		}
		//限制当前区域购买也不能操作
		if(IAPTools.isNowBuying) return;
		change_Volume_type = 2;
		IAP_Tools.buyItem(7);
		
	}
/// <summary>
/// Pays 500 once, when every car from 1 to Car_nb has its modified flag set, so car indices are
/// 1-based here. For example, with Car_nb 3 and flags 1,1,0 it returns early; once car 3 is marked,
/// it sets modify_er and pays. It only writes PlayerPrefs, and the callers call Save afterwards.
/// </summary>
void handle_for_modify_er() {
		
	if (totalALL_net.modify_er == 1) {
		return;
	}	
	for (int i=1;i<=totalALL_net.Car_nb;i++) {
		if (totalALL_net.modify_er_car_has_modify[i] == 0) {
			return;
		}
	}	
	if (totalALL_net.modify_er == 0) {
		totalALL_net.modify_er = 1;
		totalALL_net.your_money += 500;
		PlayerPrefs.SetInt("modify_er", 1);	
	}	

}	
/// <summary>
/// Hides all 25 pips, then lights as many per stat as that stat's level for the shown car; torque
/// level 3, for example, lights pips 0 to 2.
/// </summary>
public void check_current_Car_modify_Information() {
		for (int i=0;i<=4;i++) {
			Show_level_Sprite_of_Torque[i].SetActive(false);
			Show_level_Sprite_of_MaxSpeed[i].SetActive(false);
			Show_level_Sprite_of_NO2_Speed[i].SetActive(false);
			Show_level_Sprite_of_Throttle[i].SetActive(false);
			Show_level_Sprite_of_Volume[i].SetActive(false);
		}
		
		
		for (int i=0;i<totalALL_net.Car_Torque[chooseCar02.current_showCar];i++) {
			Show_level_Sprite_of_Torque[i].SetActive(true);			
		}
		
		for (int i=0;i<totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar];i++) {
			Show_level_Sprite_of_MaxSpeed[i].SetActive(true);			
		}
		for (int i=0;i<totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar];i++) {
			Show_level_Sprite_of_NO2_Speed[i].SetActive(true);			
		}		
		for (int i=0;i<totalALL_net.Car_Throttle[chooseCar02.current_showCar];i++) {
			Show_level_Sprite_of_Throttle[i].SetActive(true);			
		}
		// Counts from 1 but writes index i-1, so it lights the same pips as the other loops.
		for (int i=1;i<=totalALL_net.Car_Volume[chooseCar02.current_showCar];i++) {
			Show_level_Sprite_of_Volume[i-1].SetActive(true);			
		}
	
		// All four buttons and labels are shown first and then hidden for each stat at level 5, so
		// switching cars brings back buttons hidden for the previous car.
		for (int i=0;i<=3;i++) {
			Button_up_level[i].SetActiveRecursively(true);
			total_price_label[i].SetActiveRecursively(true);
		}
		if (totalALL_net.Car_Torque[chooseCar02.current_showCar] == 5) {
			Button_up_level[0].SetActiveRecursively(false);
			total_price_label[0].SetActiveRecursively(false);
		}
		if (totalALL_net.Car_MaxSpeed[chooseCar02.current_showCar] == 5) {
			Button_up_level[1].SetActiveRecursively(false);
			total_price_label[1].SetActiveRecursively(false);
		}
		if (totalALL_net.Car_NO2_Speed[chooseCar02.current_showCar] == 5) {
			Button_up_level[2].SetActiveRecursively(false);
			total_price_label[2].SetActiveRecursively(false);
		}
		if (totalALL_net.Car_Throttle[chooseCar02.current_showCar] == 5) {
			Button_up_level[3].SetActiveRecursively(false);
			total_price_label[3].SetActiveRecursively(false);
		}
	}
}
