/*
 * Every frame, rewrites the text of the UILabel on the same GameObject from static game data,
 * chosen by show_use_type: a leaderboard rank's name, time or car, the player's money, a map's
 * best time, the shown car's price, or upgrade prices. Start must cache the label before Update
 * uses it; a type with no case leaves the text unchanged.
 */
using UnityEngine;

public class update_UiLabel_Text : MonoBehaviour {
	private UILabel uilabel;
	//1 单纯显示该名次的名字
	//2 单纯显示该名次的时间
	//3 单纯显示该名次的车辆ID----同理
	//4 单纯显示玩家的游戏币---同上
	//5 单纯显示某一关卡的最好成绩
	public int show_use_type = 1;
	//1 排名第一的---2 排名第二的---3.........4.........5 第五---6 第六
	public int your_rank = 1;
	/// <summary>
	/// Used directly as the index into mapbestTimeString, with no offset.
	/// </summary>
	public int map_id = 1;//只有在 show_use_type == 5的情况下使用到
	void Start () {
		uilabel = this.gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		switch(show_use_type){
		case 1:
			// your_rank is 1-based, so rank 1 reads index 0.
			if(Billboard.Current_playerName[your_rank - 1] == ""){
				uilabel.text = "暂 无";
			}else{
				uilabel.text = Billboard.Current_playerName[your_rank - 1];
			}
			
			break;
		case 2:
			if(Billboard.Current_time[your_rank - 1] == ""){
				uilabel.text = "暂 无";
			}else{
				uilabel.text = Billboard.Current_time[your_rank - 1];
			}
			break;
		case 3:
			if(Billboard.Current_car_id[your_rank - 1] == ""){
				uilabel.text = "暂 无";
			}else{
				// Parses the stored text as a number; a value above 8 matches no case and keeps
				// the previous text.
				byte Current_car_id = System.Convert.ToByte(Billboard.Current_car_id[your_rank - 1]);
				switch(Current_car_id){
				case 0:
					uilabel.text = "威酷";
					break;
				case 1:
					uilabel.text = "雪佛兰";
					break;
				case 2:
					uilabel.text = "兰博基尼";
					break;
				case 3:
					uilabel.text = "法拉利 F12";
					break;
				case 4:
					uilabel.text = "福特 gt90";
					break;
				case 5:
					uilabel.text = "迈凯轮";
					break;
				case 6:
					uilabel.text = "帕加尼";
					break;
				case 7:
					uilabel.text = "科尼塞克";
					break;
				case 8:
					uilabel.text = "布加迪威龙";
					break;
				}
			}
			break;
		case 4:
			uilabel.text = "" + totalALL_net.your_money;
			break;
		case 5:
			// "ZanWu" marks a map with no record yet and is shown as the placeholder.
			if(totalALL_net.mapbestTimeString[map_id] == "ZanWu"){
				uilabel.text = "暂 无";
			}else{
				uilabel.text = totalALL_net.mapbestTimeString[map_id];
			}
			break;
		case 7:
			uilabel.text = "" + totalALL_net.carPriceNew[chooseCar03.current_showCar];
			break;
		case 11:
			// This is a two-step lookup: the shown car's torque level picks the price, e.g. level
			// 2 shows level_up_price[2].
			uilabel.text = ""+(totalALL_net.level_up_price[totalALL_net.Car_Torque[chooseCar03.current_showCar]]);
			break;
		case 12:
			uilabel.text = ""+(totalALL_net.level_up_price[totalALL_net.Car_MaxSpeed[chooseCar03.current_showCar]]);
			break;
		case 13:
			uilabel.text = ""+(500);
			break;
		case 14:
			uilabel.text = ""+(totalALL_net.level_up_price[totalALL_net.Car_NO2_Speed[chooseCar03.current_showCar]]);
			break;
		case 15:
			uilabel.text = ""+(totalALL_net.level_up_price[totalALL_net.Car_Throttle[chooseCar03.current_showCar]]);
			break;
		}
	}
}
