/*
 * Shows the race result table. contrl_show_on_enter highlights the player's rank row, fills the
 * name and time labels from the arrays given to assign_all_values, and computes the income shown
 * for each place, adding the player's own place to the saved balance. Replay shows a matching
 * panel, and Update restarts the race three seconds later. Return ends the race, reopens the
 * map-choice screen and loads another level.
 */
using UnityEngine;
using System.Collections;

public class Panel_result : MonoBehaviour {
	public GameObject[] nameLabel = new GameObject[6];
	public GameObject[] gameTimeLabel = new GameObject[6];
	public GameObject[] incomeLabel = new GameObject[6];
	public GameObject[] high_lights = new GameObject[6];
	
	/// <summary>
	/// Time.time when replay was pressed; Update measures the three-second wait from it.
	/// </summary>
	private float startReplayTime;
	//是否开始计数了...
	private bool isReplayNow = false;
	public update_label_of_result update_Label_of_Result;
	
	//储存6个玩家的数据...
	public string[] Finishname = new string[6];
	public string[] Finishgametime = new string[6];
	
	//保存每次增加的money值
	private int income_Value;
	public GameObject Panel_gameBtn;
	public GameObject Panel_chooseMap;
	public GameObject Panel_show_matching;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Fires once per replay: the flag is cleared after firing, so the wait always counts from
		// the last btn_replay press.
		if(isReplayNow && Time.time - startReplayTime >= 3f){
			handle_for_looks_like_Net();
			startReplayTime = Time.time;
			isReplayNow = false;
		}
	}
	//赋值
	public void assign_all_values(string[] name, string[] gametime){
		// The caller's arrays are stored themselves, not copied, so later changes to them show at
		// the next contrl_show_on_enter.
		Finishname = name;
		Finishgametime = gametime;
	}
	
	public void assign___sliver_value(int sliver_Count, int gold_Count){
		update_Label_of_Result.assign_sliver_count__value(sliver_Count, gold_Count);
	}
	
	public void contrl_show_on_enter(){
		//首先将所有的高亮模式初始化
		for(int a = 0; a < high_lights.Length; a ++){
			high_lights[a].SetActive(false);
		}
		// playerCar_current_PaiMing must lie from 1 to the highlight count (six by default); rank
		// 3 lights index 2.
		high_lights[totalALL_net.playerCar_current_PaiMing - 1].SetActive(true);
		//给数据显示Label赋值...
		for(int b = 0; b < Finishname.Length; b ++){
			nameLabel[b].GetComponent<UILabel>().text = "" + Finishname[b];
			gameTimeLabel[b].GetComponent<UILabel>().text = "" + Finishgametime[b];
		}
		
		//给收入Label赋值..
		for(int c = 0; c < incomeLabel.Length; c ++){
			// Each call pays the player's place again, because decide_income_from_location adds to
			// your_money when the slot matches the player's rank; calling this twice pays twice.
			income_Value = decide_income_from_location(c + 1);
			incomeLabel[c].GetComponent<UILabel>().text = "+" +income_Value + "金币";
		}
	}
	//根据玩家的位置决定收入多少
	private int decide_income_from_location(int location){
		int money_income = 0;
		switch(location){
		//第一名--50
		case 1:
			// Place 1 has no small-amount branch, since no rank can be ahead of it.
			switch(chooseMap02.current_showMap)
			{
				case 1:
					money_income = 50;
					break;
				case 2:
					money_income = 70;
					break;
				case 3:
					money_income = 100;
					break;
			}
			if(totalALL_net.playerCar_current_PaiMing == 1){
				totalALL_net.your_money += money_income;
				// Saved at once under the login-name-prefixed key so the new balance persists.
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 2:
			if(totalALL_net.playerCar_current_PaiMing <= 1){
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}else{
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 25;
						break;
					case 2:
						money_income = 40;
						break;
					case 3:
						money_income = 50;
						break;
				}
			}
			if(totalALL_net.playerCar_current_PaiMing == 2){
				totalALL_net.your_money += money_income;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 3:
			if(totalALL_net.playerCar_current_PaiMing <= 2){
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}else{
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 15;
						break;
					case 2:
						money_income = 25;
						break;
					case 3:
						money_income = 30;
						break;
				}
			}
			if(totalALL_net.playerCar_current_PaiMing == 3){
				totalALL_net.your_money += money_income;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 4:
			if(totalALL_net.playerCar_current_PaiMing <= 3){
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}else{
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 10;
						break;
					case 2:
						money_income = 15;
						break;
					case 3:
						money_income = 20;
						break;
				}
			}
			if(totalALL_net.playerCar_current_PaiMing == 4){
				totalALL_net.your_money += money_income;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 5:
			if(totalALL_net.playerCar_current_PaiMing <= 4){
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}else{
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 8;
						break;
					case 2:
						money_income = 10;
						break;
					case 3:
						money_income = 15;
						break;
				}
			}
			if(totalALL_net.playerCar_current_PaiMing == 5){
				totalALL_net.your_money += money_income;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 6:
			// For place 6 both branches give the same amounts.
			if(totalALL_net.playerCar_current_PaiMing <= 5){
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}else{
				switch(chooseMap02.current_showMap)
				{
					case 1:
						money_income = 5;
						break;
					case 2:
						money_income = 5;
						break;
					case 3:
						money_income = 10;
						break;
				}
			}
			if(totalALL_net.playerCar_current_PaiMing == 6){
				totalALL_net.your_money += money_income;
				
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
				PlayerPrefs.Save();
			}
			break;
		}
		return money_income;
	}
	
	void btn_replay(){
		//显示Panel_show_matching
		Panel_show_matching.SetActiveRecursively(true);
		startReplayTime = Time.time;
		isReplayNow = true;
		// Deactivating recursively and then reactivating this object hides its children but keeps
		// this component running, so Update can still fire the delayed restart.
		this.gameObject.SetActiveRecursively(false);
		this.gameObject.SetActive(true);
	}
	
	private void handle_for_looks_like_Net(){
		Panel_show_matching.SetActiveRecursively(false);
		Panel_gameBtn.SetActiveRecursively(true);
		//调用开始游戏的命令...
		if(totalALL_net.has_finish_tutorial == 1){
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart();
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().change_AI_car_Names();
		}else{
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart_for_tutorial();
		}
		totalALL_net.state_Value = 5;
		Umeng.Analytics.Event("136");
	}
	
	
	//返回，回复到选地图界面
	void btn_return(){
		// The panel hides 0.03 s later through a coroutine on this object, while the map screen is
		// shown at once.
		StartCoroutine(handle_hide_Panel_result());
		GameObject.FindWithTag("Camera_NGUI").GetComponent<MotionBlur>().enabled = false;
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
		Panel_chooseMap.SetActiveRecursively(true);
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter();
		// The level load starts only after do_things_for_quit_GameRace has torn the race state
		// down.
		Application.LoadLevelAsync("nullForSecne");
	}
	IEnumerator handle_hide_Panel_result(){
		yield return new WaitForSeconds(0.03f);
		this.gameObject.SetActive(false);
	}
}
