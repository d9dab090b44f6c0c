/*
 * Runs the car selection screen. A static index picks one car in 1..Car_nb, and each show method
 * turns on the matching entry in the info, model and name arrays, along with the lock sign and the
 * owned or locked buttons. Next and previous wrap the index. The modify, return, shop, intro and
 * start buttons hand control to other panels. Every button handler first checks the shared static
 * is_showing_2rd_screen flag and does nothing while it is set. Buying deducts the price from the
 * static money in totalALL_net, marks the car owned, runs achievement checks that may add reward
 * money, and writes it all to PlayerPrefs under keys prefixed with the stored login name.
 */
using UnityEngine;
using System.Collections;

public class chooseCar03 : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it and it keeps its value while this object is inactive.
	/// The shop and intro buttons set it to true, and this class only ever sets it to true.
	/// </summary>
	public static bool   is_showing_2rd_screen;

	public GameObject totalALL_net_obj;

	/// <summary>
	/// Fetched in Start from totalALL_net_obj. It is used only for the async level load and the
	/// start-game action; money, ownership and achievement flags are read through static members of
	/// the same type.
	/// </summary>
	private  totalALL_net total_ALL_net;
	
	public GameObject locked_sign;
	public GameObject btn_modify_car;
	public GameObject btn_unlock_car;
	public GameObject btn_start_Game;	


	public GameObject Panel_Modify_Car;  

	public WebLogic webLogic;
	public GameObject Panel_chooseMap;

	public GameObject Panel_shop_01; 
	public GameObject Panel_shop_02;
    public GameObject Panel_Car_introduce; 



	/// <summary>
	/// Indexed by car number starting at 1. The show loops begin at 1, so element 0 is never
	/// touched, and a car number at or past the array length throws.
	/// </summary>
	public GameObject[] carInfo=new GameObject[10];

	public GameObject[] car_Model=new GameObject[10]; 
	public GameObject[] car_Name=new GameObject[10]; 


	/// <summary>
	/// Static and 1-based, so the last shown car is kept when this screen is shown again; the next
	/// and previous buttons keep it within 1..Car_nb.
	/// </summary>
	public static int current_showCar=1;


	void Start () {
	
		// Must have run before btn_startGame, which loads the level through this reference.
		total_ALL_net=totalALL_net_obj.GetComponent<totalALL_net>();
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	public void contrl_show_on_enter(){
	
		contrl_show_has_Bought_car(current_showCar);
		contrl_show_current_carInfo(current_showCar);
		
		contrl_show_current_car_Model(current_showCar);
		contrl_show_current_car_Name(current_showCar);
		
	}
	
	// ----1
    void contrl_show_has_Bought_car(int Current_showCar){
	
	
		
		// Ownership is a 1/0 flag per car number. Owned cars hide the lock and show modify and
		// start; any other value counts as locked and shows the unlock button instead.
		if(totalALL_net.yourCar_has_Bought[Current_showCar]==1){
		
			locked_sign.SetActiveRecursively(false);
			
		    btn_modify_car.SetActiveRecursively(true);
			btn_unlock_car.SetActiveRecursively(false);
			btn_start_Game.SetActiveRecursively(true);
			
		}else{
		
		    locked_sign.SetActiveRecursively(true);
			
		    btn_modify_car.SetActiveRecursively(false);
			btn_unlock_car.SetActiveRecursively(true);
			btn_start_Game.SetActiveRecursively(false);
		
		}
	
	
	}
	
	// ----2
	void contrl_show_current_carInfo(int Current_showCar){
	
	
		// Everything from index 1 upward is hidden first and then only the selected entry is
		// shown, so a single info object from index 1 up stays active even after a jump.
		for(int i=1;i<carInfo.Length;i++){
		
		   carInfo[i].SetActiveRecursively(false);
		
		}
		
		carInfo[Current_showCar].SetActiveRecursively(true);
	
	}
	
	// ----3
	public void contrl_show_current_car_Model(int Current_showCar){
	
		  for(int i=1;i<car_Model.Length;i++){
			car_Model[i].SetActiveRecursively(false);
		   
		   }
		   
		   car_Model[Current_showCar].SetActiveRecursively(true);
	
	}
	
	/// <summary>
	/// Hides all models without showing another; the shop and intro buttons call it, and
	/// contrl_show_current_car_Model brings the selected model back.
	/// </summary>
	public void disable_car_Models(){
	
	   for(int i=1;i<car_Model.Length;i++){
		
		   car_Model[i].SetActiveRecursively(false);
		}
	
	
	
	}
	
	public void  contrl_show_current_car_Name(int Current_showCar){
	
	      // Uses SetActive rather than SetActiveRecursively, so only the name objects toggle and
	      // their children keep their own active state.
	      for(int i=1;i<car_Name.Length;i++){
		
		       car_Name[i].SetActive(false);
		
		}
		
		   car_Name[Current_showCar].SetActive(true);
	
	}
	
	// ------------------------
	
	public void btn_nextCar(){
	
	    if(is_showing_2rd_screen){
		    return;
		}
	
	    // Wraps forward. With Car_nb 9, car 8 becomes 9, while car 9 fails the test (9 <= 8) and
	    // goes back to 1.
	    if(current_showCar<=totalALL_net.Car_nb-1){
		
		   current_showCar++;
		
		}else{
		   
		   current_showCar=1;
		   
		}
		
		contrl_show_has_Bought_car(current_showCar);
		contrl_show_current_carInfo(current_showCar);
		contrl_show_current_car_Model(current_showCar);
		
		contrl_show_current_car_Name(current_showCar);
	
	}
	
	

	
	public void btn_lastCar(){
	
	    if(is_showing_2rd_screen){
		      return;
		}
	    
	    // Wraps backward: car 1 jumps to Car_nb, and any other car steps down by one.
	    if(current_showCar>1){
		  
		   current_showCar--;
		   
		}else{
		
		   current_showCar=totalALL_net.Car_nb;
		
		}
		
		contrl_show_has_Bought_car(current_showCar);
		contrl_show_current_carInfo(current_showCar);
		contrl_show_current_car_Model(current_showCar);
		contrl_show_current_car_Name(current_showCar);
	
	}
	
	
	private void btn_Modify(){
		
	    if(is_showing_2rd_screen){
		      return;
		}  
		
		// The coroutine hides this screen 0.03 s later, so the modify panel is activated and
		// initialized within this same call first.
		StartCoroutine(handle_hide_chooseCar());
	    Panel_Modify_Car.SetActiveRecursively(true);
		
		Panel_Modify_Car.GetComponent<Car_modify>().contrl_show_on_enter();
		
    }
	
	
	IEnumerator  handle_hide_chooseCar(){
	     // Deactivating this object also stops coroutines running on it, so the deactivation has
	     // to be the coroutine's last step.
	     yield return new WaitForSeconds(0.03f);
		 gameObject.SetActive(false);
	
	}
	
	
	private void btn_buy_car(){
	     
		 
		if(is_showing_2rd_screen){
		      return;
		}
		 
		// Compares the static balance with this car's price; when money is short, the shop panel
		// opens instead of a purchase.
		if(totalALL_net.your_money>=totalALL_net.carPriceNew[current_showCar]){
		   
		   // The server request uses a zero-based car number, so showing car 3 sends "2". The
		   // local bookkeeping below runs right after the request is started.
		   webLogic.start_BuyCar(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(current_showCar-1));
		
		   totalALL_net.your_money=totalALL_net.your_money-totalALL_net.carPriceNew[current_showCar];
		
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
		   
		   // The car is marked owned before the checks, because the pair and all-cars checks read
		   // yourCar_has_Bought including this car.
		   totalALL_net.yourCar_has_Bought[current_showCar]=1;
		   
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_Car"+current_showCar,        1);
		 
		    // Each check returns at once if its flag is already 1, so each reward is paid once per
		    // player. Buying car 5, for example, adds 150 from city_manager_02 and 100 from
		    // fute_friend.
		    check_for_cross_time(current_showCar);
            check_for_city_manager_02(current_showCar);
		    check_for_new_car();
		    check_for_time_forward(current_showCar);
		    check_for_velocity_forward(current_showCar);
		    check_for_fute_friend(current_showCar);
		    check_for_rich_boy(current_showCar);
		    check_for_friend_of_audi(current_showCar);
		    check_for_landOwener();
		    
		   
		   
		   contrl_show_has_Bought_car(current_showCar);
		   
		    // Saved a second time because the achievement checks may have added reward money after
		    // the first save.
		    PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
		   
		   
		   
		   
		     PlayerPrefs.Save();
		   
		   
		   
		   
		   
		   // Sends one analytics event for each car number from 2 to 9; car 1 sends none.
		   if (current_showCar == 1){
		   }else if (current_showCar == 2){
		     Umeng.Analytics.Event("121");
		   }else if (current_showCar == 3){
		     Umeng.Analytics.Event("122");
		   }else if (current_showCar == 4){
		     Umeng.Analytics.Event("123");
		   }else if (current_showCar == 5){
             Umeng.Analytics.Event("124");
		   }else if (current_showCar == 6){
		     Umeng.Analytics.Event("125");
		   }else if (current_showCar == 7){
		     Umeng.Analytics.Event("126"); 
		   }else if (current_showCar == 8){
		     Umeng.Analytics.Event("127");
		   }else if (current_showCar == 9){
		     Umeng.Analytics.Event("128");
		   }
		   
		   
		   
		}else{
		   
		   btn_shop_02();
		   
		}
	
	}
	
	
	/// <summary>
	/// Only starts the server purchase request. The money, ownership and achievement updates live
	/// in handle_for_sucess_buyCar, which this method does not call.
	/// </summary>
	private void btn_buy_car_useless(){
	     
		 
		if(is_showing_2rd_screen){
		      return;
		}
		 
		if(totalALL_net.your_money>=totalALL_net.carPriceNew[current_showCar]){
		   
		   print ("btn_buy_car 111");
		   
		   webLogic.start_BuyCar(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,""+(current_showCar-1));
		   
		}else{
		   
		   btn_shop_02();
		   
		}
	
	
	
	}
	
	
	/// <summary>
	/// Applies a purchase of the current car with the same local steps btn_buy_car runs after its
	/// request, minus the balance check, so current_showCar must still name the bought car.
	/// </summary>
	public void  handle_for_sucess_buyCar(){
	 
	    
		 totalALL_net.your_money=totalALL_net.your_money-totalALL_net.carPriceNew[current_showCar];
		
		 PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
		   
		 totalALL_net.yourCar_has_Bought[current_showCar]=1;
		   
		 PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_Car"+current_showCar,        1);
		 
		 check_for_cross_time(current_showCar);
         check_for_city_manager_02(current_showCar);
		 check_for_new_car();
		 check_for_time_forward(current_showCar);
		 check_for_velocity_forward(current_showCar);
		 check_for_fute_friend(current_showCar);
		 check_for_rich_boy(current_showCar);
		 check_for_friend_of_audi(current_showCar);
		 check_for_landOwener();
		 
		  
		
		 // Saved after the checks so that any reward money is stored together with the price
		 // deduction.
		 PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);
		  
		 PlayerPrefs.Save();
		   
		   contrl_show_has_Bought_car(current_showCar);
		   
		    
		   if (current_showCar == 1){
		   }else if (current_showCar == 2){
		     Umeng.Analytics.Event("121");
		   }else if (current_showCar == 3){
		     Umeng.Analytics.Event("122");
		   }else if (current_showCar == 4){
		     Umeng.Analytics.Event("123");
		   }else if (current_showCar == 5){
             Umeng.Analytics.Event("124");
		   }else if (current_showCar == 6){
		     Umeng.Analytics.Event("125");
		   }else if (current_showCar == 7){
		     Umeng.Analytics.Event("126"); 
		   }else if (current_showCar == 8){
		     Umeng.Analytics.Event("127");
		   }else if (current_showCar == 9){
		     Umeng.Analytics.Event("128");
		   }
		   
	}
	
	
	public void  btn_startGame(){
	    
		
		if(is_showing_2rd_screen){
		      return;
		}
		
		    // Hiding this object first does not stop the plain method call below, which still
		    // starts the level load.
		    gameObject.SetActive(false);
		    handle_after_Btn_go_startGame();
		    
		    
		    //========================
		    
		    if(chooseMap02.current_showMap==1){
		        // Map numbers 1 to 3 each send their own event, other values send none, and the
		        // event after this chain is sent on every start.
		        Umeng.Analytics.Event("101");
		    }else if(chooseMap02.current_showMap==2){
		        Umeng.Analytics.Event("102");
		    }else if(chooseMap02.current_showMap==3){
		        Umeng.Analytics.Event("103");
		    }
		    
		    Umeng.Analytics.Event("136");

    }
	
	
	
	void handle_after_Btn_go_startGame(){
	   
	   string chooseMapLevel=string.Empty;
	   // Maps the static map choice to a scene name and per-map lap settings. For any other map
	   // number no case matches, and the lap settings keep their earlier values.
	   switch(chooseMap02.current_showMap){
	   case 1:
	       chooseMapLevel="rushan_data_new_ok 1";
	       totalALL_net.stagePass_need_lap=2;
	       totalALL_net.lap_add_need_already_Value=183;
	    break;
	   case 2:
	     chooseMapLevel="dishini_data_ok";
	     totalALL_net.stagePass_need_lap=2;
	     totalALL_net.lap_add_need_already_Value=310;
	    break;
	   case 3:
	    chooseMapLevel="beijing_data_ok";
	    totalALL_net.stagePass_need_lap=2;
	    totalALL_net.lap_add_need_already_Value=165;
	    break;
	    }
	    
	    // Sets shared race state and the player's rank before the load begins.
	    totalALL_net.state_Value = 5;
		totalALL_net.playerCar_current_PaiMing=1;
		
		
		// Starts the scene load in the background and stores the operation on the instance. Start
		// must have run first, or total_ALL_net is still null.
		total_ALL_net.async = Application.LoadLevelAsync(chooseMapLevel);
	    total_ALL_net.Action_for_startGame(chooseMap02.current_showMap);
		
	}
	
	private void btn_return(){
		
		if(is_showing_2rd_screen){
		      return;
		}  
		  
		// Follows the same hide-later pattern as btn_Modify, then reinitializes the map panel.
		StartCoroutine(handle_hide_chooseCar());
        Panel_chooseMap.SetActiveRecursively(true);
		
		
		//=============================
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter();
		//=============================
		
    }
	
	


	
	
	private void btn_shop_01(){
	
	     if(is_showing_2rd_screen){
		      return;
		}
		  
	      // Set before the panel opens, so every other button on this screen ignores input while
	      // the shop shows.
	      is_showing_2rd_screen=true;
		  
	      Panel_shop_01.SetActiveRecursively(true);
		  
		  
		  //=========================
		   Panel_shop_01.GetComponent<Panel_shop>().contrl_show_on_enter();
		  
		  
		  // The car models stay hidden until contrl_show_current_car_Model runs again.
		  disable_car_Models();
		  
		  totalALL_net.shop_02_enter_state=1;
		  
		  Umeng.Analytics.Event("106");
		
	}
	
	
	private void btn_shop_02(){
	    
		
		// This method is also reached from btn_buy_car when money is short. The flag test passes
		// there because btn_buy_car already returned if the flag was set.
		if(is_showing_2rd_screen){
		      return;
		}
		   
		     is_showing_2rd_screen=true;
		  
	      Panel_shop_02.SetActiveRecursively(true);
		  
		  //=========================
		   Panel_shop_02.GetComponent<Panel_shop>().contrl_show_on_enter();

		  
		  disable_car_Models();
		  
		  totalALL_net.shop_02_enter_state=1;
		  
		  
		  Umeng.Analytics.Event("106");
	}
	
	private void btn_Car_introduce(){
	
        
		if(is_showing_2rd_screen){
		    return;
		}
		
	      // Blocks the other buttons exactly as the shop buttons do before opening the intro
	      // panel.
	      is_showing_2rd_screen=true;
	      Panel_Car_introduce.SetActiveRecursively(true);
		  
		  
		  //=========================
		   Panel_Car_introduce.GetComponent<car_introduce>().contrl_show_on_enter();
		  
		  
		  
		  disable_car_Models();
		 
	}
	
	
    /// <summary>
    /// Pays the first-purchase reward: the first car bought, whatever its number, shows sign 13 at
    /// once and adds 100. There is no PlayerPrefs.Save here, so the caller's later save stores it.
    /// </summary>
    private void  check_for_new_car(){
	    if(totalALL_net.new_car==1){
		     return;
		}
		
		if(totalALL_net.new_car==0){
	       //调用成就提示控制函数
	       GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(13);
	       totalALL_net.new_car=1;
	       totalALL_net.your_money+=100;
	       PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_new_car",1);
	    }
	}

    private void  check_for_soul_king(int current_ShowCar){
	    if(totalALL_net.soul_king==1){
		    return;
		}
		
		 // Pair pattern for cars 2 and 5, worth 200. Buying car 5 while car 2 is owned passes both
		 // tests; buying car 5 first stops at the ownership test.
		 if(current_ShowCar!=2&&current_ShowCar!=5){
		    return;
		}
		 
		 if(totalALL_net.yourCar_has_Bought[2]==1&&totalALL_net.yourCar_has_Bought[5]==1&&totalALL_net.soul_king==0){
		   
		   totalALL_net.soul_king=1;
		   totalALL_net.your_money+=200;
		   
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_soul_king",1);
		    
	   }
	
	}


   private void  check_for_friend_of_jiangli(int current_ShowCar){
	    if(totalALL_net.friend_of_jiangli==1){
		    return;
		}
		
		 // Same pair pattern for cars 6 and 8, worth 500. It shows no sign and does not call
		 // PlayerPrefs.Save itself.
		 if(current_ShowCar!=6&&current_ShowCar!=8){
		    return;
		}
		 
		 if(totalALL_net.yourCar_has_Bought[6]==1&&totalALL_net.yourCar_has_Bought[8]==1&&totalALL_net.friend_of_jiangli==0){
		   
		   totalALL_net.friend_of_jiangli=1;
		   totalALL_net.your_money+=500;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_friend_of_jiangli",1);
	   }
	
	} 
	
	
	
	 private void  check_for_landOwener(){
	    
		
	    if(totalALL_net.landOwener==1){
		    return;
		}
		
		//==============
                   for(int i=1;i<=totalALL_net.Car_nb;i++){
		       if(totalALL_net.yourCar_has_Bought[i]!=1){
		           return;
		       }
		   }
		
		// ==============
		
		 
		 if(totalALL_net.landOwener==0){
		    StartCoroutine( show_achieve_type_02(19));
		   
		   totalALL_net.landOwener=1;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_landOwener",1);
		   totalALL_net.your_money+=1000;
		   PlayerPrefs.Save();
	   }
	
	}
	
	
	
	private void  check_for_time_forward(int current_ShowCar){
	    
		
	    if(totalALL_net.time_forward==1){
		    return;
		}
		
		 // Pair check for cars 3 and 7: buying car 7 with car 3 already owned adds 500 and shows
		 // sign 14 after 0.5 s.
		 if(current_ShowCar!=3&&current_ShowCar!=7){
		    return;
		}
		
		 if(totalALL_net.yourCar_has_Bought[3]==1&&totalALL_net.yourCar_has_Bought[7]==1&&totalALL_net.time_forward==0){
		    StartCoroutine(show_achieve_type_01(14));
		   
		   totalALL_net.time_forward=1;
		   totalALL_net.your_money+=500;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_time_forward",1);
		   PlayerPrefs.Save();
	   }
	
	}
	
	
	
	private void check_for_cross_time(int current_ShowCar){
	    if(totalALL_net.cross_time==1){
		    return;
		}
		
		 // Single-car reward for buying car 6: adds 100 and shows sign 16.
		 if(current_ShowCar!=6){
		    return;
		}
		 
		 if(totalALL_net.cross_time==0){
		   StartCoroutine(show_achieve_type_01(16));
		   totalALL_net.cross_time=1;
		   totalALL_net.your_money+=100;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_cross_time",1);
		    PlayerPrefs.Save();
	   }
	
	}
	
	
	
	private void  check_for_velocity_forward(int current_ShowCar){
	    if(totalALL_net.velocity_forward==1){
		    return;
		}
		
		 // Single-car reward for buying car 8: adds 150 and shows sign 15.
		 if(current_ShowCar!=8){
		    return;
		}
		 
		 if(totalALL_net.velocity_forward==0){
		    StartCoroutine(show_achieve_type_01(15));
		   totalALL_net.velocity_forward=1;
		   totalALL_net.your_money+=150;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_velocity_forward",1);
		    PlayerPrefs.Save();
	   }
	
	}
	
	
	
	
	
	private void check_for_fute_friend(int current_ShowCar){
	    if(totalALL_net.fute_friend==1){
		    return;
		}
		
		 // Single-car reward for buying car 5: adds 100 and shows sign 17.
		 if(current_ShowCar!=5){
		    return;
		}
		 
		 if(totalALL_net.fute_friend==0){
		    StartCoroutine(show_achieve_type_01(17));
		   totalALL_net.fute_friend=1;
		   totalALL_net.your_money+=100;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_fute_friend",1);
		    PlayerPrefs.Save();
	   }
	
	}
	
	
	
	
	IEnumerator   show_achieve_type_01(int show_type_value){
	   
	     // The coroutine runs on this object, so if the screen is deactivated before the wait
	     // ends, Unity stops it and the sign is not shown.
	     yield return new WaitForSeconds (0.5f);
	     GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(show_type_value);
		
	}
	
	
	
	IEnumerator   show_achieve_type_02(int show_type_value){
	   
	     // Same as show_achieve_type_01 but with a 1 s wait; it is used for the all-cars reward.
	     yield return new WaitForSeconds (1f);
	     GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(show_type_value);
		
	}
	
	
	
	private void check_for_city_manager_02(int current_ShowCar){
	   if(totalALL_net.city_manager_02==1){
		    return;
		}
		
		 // Also triggered by car 5, next to check_for_fute_friend; it adds 150 without showing any
		 // sign.
		 if(current_ShowCar!=5){
		    return;
		}
		 
		 if(totalALL_net.city_manager_02==0){
		   totalALL_net.city_manager_02=1;
		   totalALL_net.your_money+=150;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_city_manager_02",1);
		    PlayerPrefs.Save();
	   }
	
	}
	
	
	
	
	
	private void  check_for_friend_of_audi(int current_ShowCar){
	    if(totalALL_net.friend_of_audi==1){
		    return;
		}
		
		 // Pair pattern for cars 1 and 4, worth 200, with no sign.
		 if(current_ShowCar!=1&&current_ShowCar!=4){
		    return;
		}
		 
		 if(totalALL_net.yourCar_has_Bought[1]==1&&totalALL_net.yourCar_has_Bought[4]==1&&totalALL_net.friend_of_audi==0){
		   
		   totalALL_net.friend_of_audi=1;
		   totalALL_net.your_money+=200;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_friend_of_audi",1);
		   
		   PlayerPrefs.Save();
	   
	   }
	
	}
	
	
	
	
	private void   check_for_rich_boy(int current_ShowCar){
	     if(totalALL_net.rich_boy==1){
		    return;
		}
		
		 // Single-car reward for buying car 9: adds 800 and shows sign 18.
		 if(current_ShowCar!=9){
		    return;
		}
		 
		 if(totalALL_net.rich_boy==0){
		    StartCoroutine(show_achieve_type_01(18));
		   totalALL_net.rich_boy=1;
		   totalALL_net.your_money+=800;
		   PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_rich_boy",1);
		   
		   PlayerPrefs.Save();
	   }
	}
	
	
	
	
	
}
