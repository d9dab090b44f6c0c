/*
 * Finish-line handling for a lap race: while a car stays inside this trigger, OnTriggerStay checks
 * whether it has completed the required laps and records its finish time with the scene
 * controller. Each car is recorded once. An AI finish raises the shared rank counter and stops
 * that AI after a delay. The player's finish records the remaining AI cars as not finished,
 * freezes the player car, sets the game state to 8 so later trigger calls return at once, and runs
 * the best-time, reward and achievement checks. Progress lives in static fields of totalALL_net
 * and is mirrored into PlayerPrefs under keys prefixed by the stored login name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Needs a collider set as a trigger on the same object, since its work is done in OnTriggerStay;
/// Start must run first, because every trigger branch uses scene01_ctrl.
/// </summary>
public class finish_trigger : MonoBehaviour
{
    /// <summary>
    /// Found by tag in Start. If no object carries the "sceneControl" tag, FindWithTag returns null
    /// and the GetComponent call throws, so none of the trigger logic can work.
    /// </summary>
    private scene01_control_net scene01_ctrl;
    /// <summary>
    /// The five-slot array made here is replaced in Start by the controller's own array. Slot i
    /// holds the car tagged "AI_car(i+1)", the same indexing used by AI_car_hasFinish and
    /// AI_Current_lap.
    /// </summary>
    public GameObject[] AI_cars = new GameObject[5];
	// Use this for initialization
	void Start ()
	{

        scene01_ctrl = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
        // freeze_AIcars indexes this shared array later, so the cars it disables are whatever the
        // controller holds at that time.
        AI_cars = scene01_ctrl.AI_car;

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
//----------------------------------------------------------------------

  void OnTriggerStay(Collider other) {//只会有一个车进到计圈范围内
	
		// State 8 is set only when the player finishes, at the end of the player branch below.
		// After that, every car entering the trigger is ignored, including AI cars that have not
		// finished.
		if (totalALL_net.state_Value == 8){return ;}
		
  		// OnTriggerStay fires on every physics step while a collider overlaps, so the hasFinish
  		// flag is what stops a car from being recorded twice. The root object's tag picks the car,
  		// and it counts only when its lap count equals exactly the required lap count. At most one
  		// branch of this chain runs per call, so the order of the AI tests does not matter.
  		if (other.transform.root.tag == "AI_car1" &&    scene01_ctrl.AI_Current_lap[0] == totalALL_net.stagePass_need_lap && scene01_ctrl.AI_car_hasFinish[0] == false )
		{
			string name01 = GameObject.FindWithTag("AI_car1").GetComponent<handle_AI_car_name>().car_Name; 
			scene01_ctrl.record_data(name01 , scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[0] = true;
			// Each AI car recorded before the player adds one to this counter. The player branch
			// later reads it as the player's finishing place.
			totalALL_net.playerCar_current_PaiMing ++;
			// The AI keeps its driving and respawn scripts for 2.5 more seconds before
			// freeze_AIcars turns them off.
			StartCoroutine( freeze_AIcars(0)) ;
  		}
		
		else if (other.transform.root.tag == "AI_car3" && scene01_ctrl.AI_Current_lap[2] == totalALL_net.stagePass_need_lap  && scene01_ctrl.AI_car_hasFinish[2] == false )
		{
			string name01 = GameObject.FindWithTag("AI_car3").GetComponent<handle_AI_car_name>().car_Name; 
			scene01_ctrl.record_data(name01 , scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[2] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			StartCoroutine( freeze_AIcars(2)) ;
  		}
		
		else if (other.transform.root.tag == "AI_car2" && scene01_ctrl.AI_Current_lap[1] == totalALL_net.stagePass_need_lap  && scene01_ctrl.AI_car_hasFinish[1] == false )
		{
			string name01 = GameObject.FindWithTag("AI_car2").GetComponent<handle_AI_car_name>().car_Name; 
			scene01_ctrl.record_data(name01 , scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[1] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			StartCoroutine( freeze_AIcars(1)) ;
  		}
		
		else if (other.transform.root.tag == "AI_car4" && scene01_ctrl.AI_Current_lap[3] == totalALL_net.stagePass_need_lap  && scene01_ctrl.AI_car_hasFinish[3] == false )
		{
			string name01 = GameObject.FindWithTag("AI_car4").GetComponent<handle_AI_car_name>().car_Name; 
			scene01_ctrl.record_data(name01 , scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[3] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			StartCoroutine( freeze_AIcars(3)) ;
  		}
		
		else if (other.transform.root.tag == "AI_car5" && scene01_ctrl.AI_Current_lap[4] == totalALL_net.stagePass_need_lap  && scene01_ctrl.AI_car_hasFinish[4] == false )
		{
			string name01 = GameObject.FindWithTag("AI_car5").GetComponent<handle_AI_car_name>().car_Name; 
			scene01_ctrl.record_data(name01 , scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[4] = true;
			totalALL_net.playerCar_current_PaiMing ++;
			StartCoroutine( freeze_AIcars(4)) ;
  		}
		
		
		else if ( other.transform.root.tag == "carPlayer" && scene01_control_net.player_Current_lap == totalALL_net.stagePass_need_lap && scene01_ctrl.AI_car_hasFinish[5] == false )
		{//玩家完赛
			
			StartCoroutine(freeze_playerCar_on_finish());//与比赛失利出发的不同，只是固定小车。等交代完数据后，车会OverRun的。
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().play_audio_finishTrigger();
			
			
			// These calls run in a fixed order. The player's own result is recorded first, and its
			// finished flag is set before the AI cars that have not finished are added. Ranking
			// and results are assigned only after all entries exist.
			scene01_ctrl.delete_all____ai();
			scene01_ctrl.player_already_Value  = -1 ;
			
			scene01_ctrl.disable_NewDriving();
			
			// The player's time is taken from the same gameDuration clock used for the AI entries,
			// so times recorded for AI and player can be compared.
			scene01_ctrl.record_data(totalALL_net.player_name, scene01_ctrl.gameDuration);
			scene01_ctrl.AI_car_hasFinish[5] = true ;
			
			// Only AI slots whose flag is still false are written here, so cars that crossed
			// before the player keep their real times.
			handle_player_First_Reach_02();
			
			scene01_ctrl.assign_show_Result_paiMing();
			scene01_ctrl.assign_sliver_value();
			
			// The best time is checked against the map currently shown in the map chooser, so a
			// new record is stored under that map's index.
			check_bestTime( chooseMap02.current_showMap ,  scene01_ctrl.gameDuration);
			
			// The challenge check uses the finish time. The other three checks take the place
			// computed from the AI finishes counted so far.
			handle_check_for_challege_yourself(scene01_ctrl.gameDuration);
			handle_check_for_car_god(totalALL_net.playerCar_current_PaiMing);
			check_for_always_second(totalALL_net.playerCar_current_PaiMing);
			check_for_respect_king(totalALL_net.playerCar_current_PaiMing);
			
			totalALL_net.has_do_once = false ;
			// Setting state 8 here makes the guard at the top of this method stop any further
			// trigger processing for this race.
			totalALL_net.state_Value = 8 ;
			
			// The one-time placing rewards run last, after the state change. They still use the
			// same place value, so the order does not change the amount paid.
			check_show_Achieve(totalALL_net.playerCar_current_PaiMing);
			
        }
		
		// This is a separate if, not part of the chain above, so it is checked on every call. The
		// tip appears only on races longer than two laps, while the player is on the next-to-last
		// lap count. Example: with 3 laps required, it shows when the player's lap equals 2. The
		// show_once flag limits it to one display.
		if(totalALL_net.stagePass_need_lap > 2 &&  other.transform.root.tag == "carPlayer" && scene01_ctrl.show_once_lastLap_tip == false && scene01_control_net.player_Current_lap == (totalALL_net.stagePass_need_lap -1) && scene01_ctrl.AI_car_hasFinish[5] == false)
		{
			scene01_ctrl.car_btn_contrl.lastLap_tip.GetComponent<contrl_lastLap_tip>().contrl_show_on_enter();
			scene01_ctrl.show_once_lastLap_tip = true ;
		}




	}
//---------------------------------------------------------------------- void OnTriggerStay(Collider other) 

   IEnumerator freeze_playerCar_on_finish() {
		
		yield return new WaitForSeconds (1.5f);//等交代数据。
		// All position and rotation constraints are frozen, so physics can no longer move the
		// player car once the delay ends.
		GameObject.FindWithTag("carPlayer").GetComponent<Rigidbody>().constraints =RigidbodyConstraints.FreezeAll ;
	}
	
	
	
	 
	/// <summary>
	/// Pays a one-time reward for finishing 1st (150), 2nd (100), 3rd (50) or 6th (50). Places 4
	/// and 5 pay nothing here. Each case runs only while its flag is 0 and then sets the flag to 1,
	/// so a repeat placing earns nothing more.
	/// </summary>
	void check_show_Achieve(int player_currentPaiMing ){
		switch (player_currentPaiMing){
			case 1:
			if (totalALL_net.first == 0){
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(6);
				totalALL_net.first = 1 ;
				
				totalALL_net.your_money += 150 ;
				// The flag and the new balance are both written and saved together, so a restart
				// reloads the same state as the static fields.
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_first", 1);
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
				PlayerPrefs.Save();
				
			}break;
			case 2:
			if (totalALL_net.second == 0){
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(7);
				totalALL_net.second = 1 ;
				
				totalALL_net.your_money += 100 ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_second", 1);
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
				PlayerPrefs.Save();
				
			}break;
			case 3:
			if (totalALL_net.third == 0){
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(8);
				totalALL_net.third = 1 ;
				
				totalALL_net.your_money += 50 ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_third", 1);
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
				PlayerPrefs.Save();
				
			}break;
			// With five AI cars plus the player, place 6 is the last position.
			case 6:
			if (totalALL_net.last == 0){
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(9);
				totalALL_net.last = 1 ;

				totalALL_net.your_money += 50 ;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_last", 1);
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
				PlayerPrefs.Save();
				
			}break;
		
		}



	
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Walks the five AI slots and writes each car that has not finished with a fixed failure label
	/// via record_data2. Each name is read from that car's handle_AI_car_name component, found by
	/// its tag, so the cars must still be findable by tag when this runs.
	/// </summary>
	void handle_player_First_Reach_02() {
		
	 for( int i = 0 ; i <= 4 ; i ++){
			// Cars that already finished were recorded with their times in OnTriggerStay and are
			// skipped here.
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				string name01 = GameObject.FindWithTag("AI_car1").GetComponent<handle_AI_car_name>().car_Name;
				scene01_ctrl.record_data2(name01, "失败...");
			}
			
			else if(i == 1){
				string name01 = GameObject.FindWithTag("AI_car2").GetComponent<handle_AI_car_name>().car_Name;
				scene01_ctrl.record_data2(name01, "失败...");
			}
			
			else if(i == 2){
				string name01 = GameObject.FindWithTag("AI_car3").GetComponent<handle_AI_car_name>().car_Name;
				scene01_ctrl.record_data2(name01, "失败...");
			}
			
			else if(i == 3){
				string name01 = GameObject.FindWithTag("AI_car4").GetComponent<handle_AI_car_name>().car_Name;
				scene01_ctrl.record_data2(name01, "失败...");
			}
			
			else if(i == 4){
				string name01 = GameObject.FindWithTag("AI_car5").GetComponent<handle_AI_car_name>().car_Name;
				scene01_ctrl.record_data2(name01, "失败...");
			}
		
		
		
		
		}
		
	
	
	}
	
	
	
	
	 
	
	 
	 
	 /// <summary>
	 /// A variant of handle_player_First_Reach_02 that uses hard-coded names instead of each car's
	 /// handle_AI_car_name component. A random case picks one of twenty five-name sets, and slot i
	 /// gets the i-th name of that set.
	 /// </summary>
	 void handle_player_First_Reach() {
	
		// Unity's integer Random.Range leaves out its upper bound, so tmpRandom falls in 1 to 20.
		int tmpRandom = Random.Range(1,21);
		switch(tmpRandom){
			
			case 1:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("小小鼠", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("陈光", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Mike", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("李福辉", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Tommie", "失败...");
			}
		
		
		
		
		}
			break;
			
			
			case 2 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("文杰", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Kelly", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Perry", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("宗云", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("大大树", "失败...");
			}
		
		
		
		
		}
			break;
			
			
			case 3 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("张小豪", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Jacky", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Duff", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("徐康", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Jessic", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 4 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("张小龙", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Owen", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Totti", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("柯秋泉", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Mattine", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 5 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("万少军", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Kingsto", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Doffie", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("李小云", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("发哥", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 6 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Sheeran", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("张珂强", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Nicki", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("谢云云", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("殷小凤", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 7:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("David", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("胡大卫", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("斗斗豹", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("钱小光", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Brown", "失败...");
			}
		
		
		
		
		}
			break;
		
		case 8 :
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("虎仁", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Minana", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("孤独剑", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("杨宝云", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Miley", "失败...");
			}
		
		
		
		
		}
			break;
		
		case 9:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("陆凤仪", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Becken", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("徐清珂", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("Tooney", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("德羽兄", "失败...");
			}
		
		
		
		
		}
			break;
		case 10:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("董必武", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Daylor", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Sarah", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("何小珂", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Jessie", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 11:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Pink", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("邓佳佳", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("卢薛三", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("王宗业", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Maria", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 12:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("谢有才", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Lorme", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("万晓华", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("徐天白", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Cobbie", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 13:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("项东强", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("李申申", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("王振东", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("Tiffany", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Milia", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 14:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Jessica", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Patti", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("熊邵龙", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("袁乐乐", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("胡必胜", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 15:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("万英", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Jaysic", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Ridane", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("乐天", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("齐小凤", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 16:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("田宇", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("胡琴琴", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("张宇静", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("老实人", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Maria", "失败...");
			}
		
		
		
		
		}
			break;
			
			
			case 17:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("爆爆虎", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("James", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("溜溜球", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("李成荣", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Kenvie", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 18:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("鲁鲁象", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("王荣发", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("徐国栋", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("Baby", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Robine", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 19:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Kenny", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("欧宇文", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Frank", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("张浩", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("轩紫玉", "失败...");
			}
		
		
		
		
		}
			break;
			
			case 20:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Simple", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("Tiland", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("Ridane", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("Eric", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("Steve", "失败...");
			}
		
		
		
		
		}
			break;
			
			
			
			default:
			for( int i = 0 ; i <= 4 ; i ++){
			if(scene01_ctrl.AI_car_hasFinish[i]){continue;}
			
			if( i == 0 ){
				scene01_ctrl.record_data2("Mike", "失败...");
			}
			
			else if(i == 1){
				scene01_ctrl.record_data2("John", "失败...");
			}
			
			else if(i == 2){
				scene01_ctrl.record_data2("程虎", "失败...");
			}
			
			else if(i == 3){
				scene01_ctrl.record_data2("李国祥", "失败...");
			}
			
			else if(i == 4){
				scene01_ctrl.record_data2("董佳佳", "失败...");
			}
		
		
		
		
		}
			break;
		
		}
	
	
	
	}
	
	

		
	/// <summary>
	/// Searches map indices 1 to Map_nb for the current map. It stores and uploads only when the
	/// finish time is strictly lower than the saved best. Equal times change nothing.
	/// </summary>
	void check_bestTime(int currentMap , float finishtime){
		for(int i=1 ; i<=totalALL_net.Map_nb ; i++){
			// mapbestTime and mapbestTimeString are indexed by map number starting at 1, so these
			// arrays need at least Map_nb + 1 slots.
			if( currentMap == i && finishtime <totalALL_net.mapbestTime[i] ){
				string T01 = tool_type01.GameTime_from_float_to_string_02(finishtime);
				// The float and its formatted string are saved under parallel keys, so the numeric
				// record and the displayed text stay in step.
				PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName") + "_mapbestTime0" + (i), finishtime );
				totalALL_net.mapbestTime[i] = finishtime;
				PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName") + "_mapbestTimeString0" + (i), T01);
				totalALL_net.mapbestTimeString[i] = T01;
				PlayerPrefs.Save();
                                //上传到服务器
              string t02 = totalALL_net.player_name + "|" + T01 + "|" + (chooseMap02.current_showMap-1).ToString() + "|" + (chooseCar03.current_showCar-1).ToString();
                    // The record is sent as a pipe-separated string of player name, formatted
                    // time, zero-based map index and zero-based car index. Example: map 3 with car
                    // 2 gives "name|time|2|1". Because of the break below, at most one record is
                    // posted per finish.
                    GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>().post_your_Record(t02);
				break;
				}
			}	
		
			
		}
	
	

	/// <summary>
	/// Pays 88 and marks the achievement whenever the finish time is at or under the stored
	/// challenge time. The target then moves 3 seconds lower, so each further reward needs a faster
	/// run. Example: a record of 100.0 and a finish of 95.0 give a new target of 92.0.
	/// </summary>
	void handle_check_for_challege_yourself(float finishtime){
		if(finishtime <= totalALL_net.challege_time_record ){
			
			// The achievement sign is shown through a coroutine that waits 1 second, while the
			// money and record changes below apply at once.
			StartCoroutine( show_achieve_type_02(31) ) ;
			
			totalALL_net.your_money += 88;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
			
			totalALL_net.challege_yourself = 1 ;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_challege_yourself" ,1 );
			
			totalALL_net.challege_time_record = finishtime - 3f ; 
			PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName") + "_challege_time_record" ,totalALL_net.challege_time_record);
			
			PlayerPrefs.Save();
		
		
		}
	
	}
	
	
	 IEnumerator show_achieve_type_02(int show_type_value){
         yield return new WaitForSeconds (1f );
		 GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(show_type_value);
	 }
	
	
	

	/// <summary>
	/// Counts only first places. On a first place it marks the current map as won and then checks
	/// whether every map is now marked.
	/// </summary>
	void handle_check_for_car_god(int current_paiming){
		if(current_paiming != 1 ){return ;}
		
		if(totalALL_net.car_god == 1){return ;}
		
		// The flag for this map is set before check_for_car_god runs, so winning the last missing
		// map completes the set within the same call.
		totalALL_net.Car_god__is_Rank_first [chooseMap02.current_showMap] = 1 ;
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_Car_god__is_Rank_first" + chooseMap02.current_showMap ,1 );
		
		check_for_car_god();
		
		// check_for_car_god writes to PlayerPrefs without saving, so this Save also persists its
		// flag and money changes.
		PlayerPrefs.Save();
	
	}
	
	
	/// <summary>
	/// Returns at the first map index from 1 to Map_nb that is not marked 1. The 500 reward and the
	/// flag apply only when every map has been won at least once.
	/// </summary>
	void check_for_car_god(){
		if(totalALL_net.car_god == 1){return ;}
		
		for( int i = 1 ; i <= totalALL_net.Map_nb ;i++) {
			if (totalALL_net.Car_god__is_Rank_first[i] != 1) { return ; }
		}
		
		if (totalALL_net.car_god == 0){
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(24);
			totalALL_net.car_god = 1 ;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_car_god" ,1);
			
			totalALL_net.your_money += 500;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" , totalALL_net.your_money);
		}
		
	}


//-------------------------- 也是在 计圈trigger 内 only been done when this type finished 
	void check_for_always_second(int current_paiming){
		if(totalALL_net.always_second == 1) {return ;}//前提条件：还没拿过。“触发条件”是 只完赛 的车 才 做判断
		
		// Any place other than 2nd resets the streak to 0. The achievement therefore needs 10
		// second places in a row over separate races.
		if(current_paiming !=2){ 
			totalALL_net.always_second_count = 0 ;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_always_second_count" ,0);
			PlayerPrefs.Save();
			return ; }
		
		// The streak is stored after each increment, so it continues across sessions. Example:
		// nine straight second places leave the count at 9, and a tenth one reaches the threshold.
		totalALL_net.always_second_count ++ ;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_always_second_count" ,totalALL_net.always_second_count);
		
		// Once it is reached, the achievement flag is set, 1000 is added and both are stored. The
		// early return at the top then stops all further counting.
		if(totalALL_net.always_second_count >= 10 ){
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(23);
			
			totalALL_net.always_second = 1 ;
			totalALL_net.your_money += 1000;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" , totalALL_net.your_money);
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_always_second" ,1);
		
		}
		PlayerPrefs.Save();
	
	}
	
	
	
	
	
	/// <summary>
	/// Works like the second-place streak but for first places. Any other place resets the count,
	/// and 10 first places in a row pay 600 once.
	/// </summary>
	void check_for_respect_king(int current_paiming){
		if(totalALL_net.respect_king  == 1 ){return ;}//前提条件
		
		if(current_paiming != 1){
			totalALL_net.respect_king_count = 0 ;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_respect_king_count" ,0);
			PlayerPrefs.Save();
			return ;}
		
		totalALL_net.respect_king_count ++ ;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_respect_king_count" ,totalALL_net.respect_king_count);
		
		if(totalALL_net.respect_king_count >= 10){
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(22);
			
			totalALL_net.respect_king = 1 ;
			totalALL_net.your_money += 600 ;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" , totalALL_net.your_money);
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_respect_king" ,1);
		}
		// A single Save here covers the count and, when the threshold is met, the flag and money
		// as well.
		PlayerPrefs.Save();
	}



	/// <summary>
	/// Adds prize money from a table of place and the currently shown map, then stores the balance.
	/// Places outside 1 to 6 add nothing but still save. Example: 1st on map 9 adds 70, 3rd on map
	/// 2 takes the default of 25, and 5th on map 13 adds 10.
	/// </summary>
	void handle_player_Add_money(int current_paiming){

		switch (current_paiming){
			
			case 1 :
			// For 1st and 2nd place, a map number not listed in the inner switch adds nothing.
			// Only the 3rd-place and lower switches have a default.
			switch (chooseMap02.current_showMap){
			
				case 1: case 7: 
					totalALL_net.your_money += 50 ;
					break ;
				
				case 2: case 8:
					totalALL_net.your_money += 60 ;
					break ;
				
				case 3: case 4: case 5: case 9: case 10: case 11:
					totalALL_net.your_money += 70 ;
					break ;
					
				case 6: case 12: 
					totalALL_net.your_money += 65 ;
					break ;
				
				case 13: case 14:
					totalALL_net.your_money += 100 ;
					break;
			}

			break ;

			case 2 :
			switch (chooseMap02.current_showMap){
				
				case 1: case 7: 
					totalALL_net.your_money += 25 ;
					break ;
				
				case 2: case 8:
					totalALL_net.your_money += 35 ;
					break ;
				
				case 3: case 4: case 5: case 6: case 9: case 10: case 11: case 12:
					totalALL_net.your_money += 40 ;
					break ;
				
				case 13: case 14:
					totalALL_net.your_money += 50 ;
					break;
			}
			break ;

			case 3 :
			switch (chooseMap02.current_showMap){

				case 7: case 1:
					totalALL_net.your_money += 15 ;
					break ;
				
				case 6: case 12: case 13: case 14:
					totalALL_net.your_money += 30 ;
					break ;
				
				default:
					totalALL_net.your_money += 25 ;
					break ;
			}
			break;

			case 4: case 5: case 6:
				switch (chooseMap02.current_showMap){
					
					case 13: case 14 :
						totalALL_net.your_money += 10 ;
						break ;

					default :
						totalALL_net.your_money += 5 ;
						break ;

				}
			break ;
		
		}

		// The balance is written even when no case matched, which just rewrites the unchanged
		// amount.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName") + "_your_money" ,totalALL_net.your_money);
		PlayerPrefs.Save();

	}

	/// <summary>
	/// Disables the respawn and driving scripts on AI_cars[current_AIcar] after 2.5 seconds, so a
	/// finished AI stops being driven by them. The index must match the hasFinish slot set in
	/// OnTriggerStay.
	/// </summary>
	IEnumerator freeze_AIcars(int current_AIcar) {

		yield return new WaitForSeconds (2.5f) ;
		// This runs against the array assigned in Start. If that car object is gone when the delay
		// ends, the GetComponent call fails.
		AI_cars[current_AIcar].GetComponent<AIRespawnController>().enabled = false;
        AI_cars[current_AIcar].GetComponent<AIDriverMotor>().enabled = false;
	}



}//mono class finish_trigger
