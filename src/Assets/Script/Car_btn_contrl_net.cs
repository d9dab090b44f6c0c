/*
 * Runs the in-race HUD for the local car. Button handlers first pass a gate:
 * check_button_can_Response, plus a tutorial-step check while has_finish_tutorial is 0. They then
 * forward throttle, brake/drift, respawn and camera actions to the NewDriving_net and
 * Acceleration_net components on the local car. The display methods show one GameObject out of a
 * prebuilt array and hide the rest, covering rank, laps, speed digits, daoju icons and the danqi
 * bar. The end of a race runs a one-second countdown from 10 and then shows the result panel.
 * assign_NewDriving_of_local_Car and assign_scene01_control_net must run before any button is
 * used, because nothing else sets those private references.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car_btn_contrl_net : MonoBehaviour {

    /// <summary>
    /// Not read by any method in this class; the up and down slots track their own types below.
    /// </summary>
    public int current_daoju_type = 1;
    /// <summary>
    /// Upper bound used when cycling and drawing daoju icons. Icon indices run from 1 to this
    /// value, so daoju_up and daoju_down need at least this many plus one entries.
    /// </summary>
    private int daoju_total_type = 9;
    public GameObject lastLap_tip;
    public GameObject wrong_direction_tip;
    public GameObject Panel_pause_game;
    public GameObject game_time_label;
    
    bool can_toggle_camera = true;
    /// <summary>
    /// Minimum real-time gap in seconds between drift presses that may re-arm
    /// check_time_for_can_add_danqi (see btn_drift_onPress).
    /// </summary>
    float time_interval = 1.0f;

    public int current_daoju_type_up = 1;
    public int current_daoju_type_down = 4;

    /// <summary>
    /// Index r-1 holds the label for rank r, so rank 1 is index 0 and rank 6 is index 5.
    /// </summary>
    public GameObject[] show_Rank_label = new GameObject[6];

    public GameObject[] show_Rank_back_label = new GameObject[6];

    /// <summary>
    /// Only indices 1 to 3 are used, one per lap number. Index 0 is never toggled here.
    /// </summary>
    public GameObject[] show_current_Lap_label = new GameObject[4];

    public GameObject[] show_total_Lap_label = new GameObject[4];

    public GameObject[] daoju_up = new GameObject[10];
    public GameObject[] daoju_down = new GameObject[10];

    /// <summary>
    /// Digit sprites 0 to 9 for the hundreds, tens and ones places of the speed readout, in that
    /// order across the three arrays.
    /// </summary>
    public GameObject[] show_speed_position_01 = new GameObject[10];
    public GameObject[] show_speed_position_02 = new GameObject[10];
    public GameObject[] show_speed_position_03 = new GameObject[10];


    public contrl_show_result contrl_Show_result;

    public bool can_show_back_count_num;

    /// <summary>
    /// Guard so show_final_result_of_players acts once per race, even if both the countdown and
    /// show_result_type_02 reach it. resetParameter clears it.
    /// </summary>
    private bool already_show_result_once = false;

    /// <summary>
    /// Throttle for the ones digit of the speed display. It is false for 0.1 s after each update.
    /// </summary>
    private bool can_update_one_value = true;

    /// <summary>
    /// Countdown digits are at indices 1 to 10. Index 0 is not used by contrl_show_back_count_num.
    /// </summary>
    public GameObject[] back_count_num = new GameObject[11];
    public GameObject danqi_full;
    public GameObject danqi_back;

    public GameObject Scroll_View_for_mask;

    public void contrl_show_on_enter(){
        lastLap_tip.SetActive ( false );
        wrong_direction_tip.SetActive ( false );
    }
    public void show___wrong_direction_tip(){
        // The wrong-way warning is suppressed entirely while the tutorial has not been finished.
        if( totalALL_net.has_finish_tutorial == 0 ){return;}
        wrong_direction_tip.SetActive ( true );
    }

    public void hide___wrong_direction_tip(){
        wrong_direction_tip.SetActive ( false );
    }

    public void reset_Tutorial_current_step(){
        Panel_Tutorial.current_step = 1;
    }

    void btn_pause_game(){
        // During the tutorial, pause is ignored at step 1 and before it.
        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step <= 1 ){
            return;
        }//if
        
        if( !check_button_can_Response() ){
            return;
        }

        // Hides this HUD, shows the pause panel, and freezes every car.
        // unfreeze_All_cars_on_back_to_Game undoes the freeze when the player resumes.
        this.gameObject.SetActive ( false );

        Panel_pause_game.SetActiveRecursively ( true ); 

        totalALL_net.state_Value = 999;

        scene01_contrl_net.freeze_All_cars();

        totalAll_Net.Panel_tutorial.SetActive ( false );

    }


    public void unfreeze_All_cars_on_back_to_Game(){
        scene01_contrl_net.unfreeze_All_cars();
    }

    public void reset_Para_Panel_Car_btn_contrl(){
        this.gameObject.SetActiveRecursively ( false );
    }

    /// <summary>
    /// Shows countdown digit current_num (1 to 10) and plays its scale tween. Zero or a negative
    /// value instead ends the countdown by clearing can_show_back_count_num, which stops the
    /// coroutine chain below.
    /// </summary>
    public void contrl_show_back_count_num(int current_num){
        if( current_num <= 0 )
        {
            reset_back_count_num();
            can_show_back_count_num = false;
            return;
        }

        for( int i = 1; i <= 10; i++ )
        {
            if( i == current_num )
            {
                back_count_num[i].SetActiveRecursively(true);
                back_count_num[i].GetComponent<scale_contrl>().do_iTween_for_back_count_Num();
            }
            else
            {
                back_count_num[i].SetActiveRecursively(false);
            }

        } //for

    } //func

    public void reset_back_count_num(){
    }

    /// <summary>
    /// Starts the chain at 10. Each link waits 1 s, then shows its digit. Trace: 10 appears at 1 s,
    /// 1 appears at 10 s, and the zero step runs at 11 s and schedules the result for 13 s.
    /// </summary>
    public void begin_to_show_back_count_num(){
        can_show_back_count_num = true;
         StartCoroutine( show_back_count_num( 10 ) );
        
    }

    /// <summary>
    /// Each call waits a second, shows show_num, and starts a new coroutine for show_num - 1
    /// instead of looping. Clearing can_show_back_count_num between links stops it. The zero step
    /// does not consult the flag and always goes on to show_result.
    /// </summary>
    IEnumerator show_back_count_num(int show_num ){
        yield return new WaitForSeconds ( 1.0f );

        if( show_num == 0 )
        {
            contrl_show_back_count_num( show_num );

            StartCoroutine( show_result() );

            yield break;
        }

            // Checked after the wait so that show_result_type_02, which clears the flag, stops a
            // countdown already in flight.
            if( !can_show_back_count_num ){yield break;}
            contrl_show_back_count_num(show_num);

            if( show_num - 1 >= 0 && can_show_back_count_num ){
                StartCoroutine( show_back_count_num( show_num - 1 ) );

            }
     

    } //func

    IEnumerator show_result(){

        // Gives the zero step a two-second pause before the result panel replaces the HUD.
        yield return new WaitForSeconds ( 2.0f ); 

        show_final_result_of_players();
        reset_Para_Panel_Car_btn_contrl();
    }

    public void show_final_result_of_players(){
        // The first call sets the guard and proceeds. Later calls return until resetParameter
        // clears it.
        if( !already_show_result_once ){
            already_show_result_once = true;
        }
        else
        {
            return;
        }

        auto_add_unfinish_player_info();
        contrl_Show_result.show_basic_things();
        // The result panel builds its display from its own player_result_info_List. This class
        // only triggers it.
        contrl_Show_result.decide_show_result_from_Player_result_list(contrl_Show_result.player_result_info_List);
    }

    /// <summary>
    /// Ends the race immediately without waiting for the countdown. The flag is cleared so any
    /// running countdown link stops at its next check.
    /// </summary>
    public void show_result_type_02(){
      
        can_show_back_count_num = false;
        reset_back_count_num();
        show_final_result_of_players();
        reset_Para_Panel_Car_btn_contrl();
    }

    private void auto_add_unfinish_player_info(){
        return;
    }


    /// <summary>
    /// Any value of 1 or more shows the full sprite. Zero or a negative value shows the empty
    /// background.
    /// </summary>
    public void control_show_danqi_bar(int danqi_num_from_Drift){
        if( danqi_num_from_Drift >= 1 )
        {
            danqi_full.SetActiveRecursively(true);
            danqi_back.SetActiveRecursively(false);
        }
        else
        {
            danqi_full.SetActiveRecursively(false);
            danqi_back.SetActiveRecursively(true);
        }
    }

 


    public GameObject local_Car;
    public GameObject totalALL_net_obj;

    /// <summary>
    /// Set only by assign_NewDriving_of_local_Car. Update skips its drift indicator work while this
    /// is null, but the button handlers call it directly.
    /// </summary>
    NewDriving_net newDriving;
   
    /// <summary>
    /// Set only by assign_scene01_control_net. check_button_can_Response reads it, so it must be
    /// assigned before any gated button is pressed.
    /// </summary>
    scene01_control_net scene01_contrl_net;

   

    totalALL_net totalAll_Net;
    /// <summary>
    /// Stores the car and caches its NewDriving_net. The camera and lobby methods fetch
    /// Acceleration_net from local_Car on each call.
    /// </summary>
    public void assign_NewDriving_of_local_Car(GameObject Car){
        local_Car = Car;
        newDriving = Car.GetComponent<NewDriving_net>();
       
    }

    public void assign_scene01_control_net( scene01_control_net scene_contrl ){
        scene01_contrl_net = scene_contrl;
    }


    public GameObject drift_up_01;
    public GameObject drift_down_02;
    SmoothFollow smooth_follow;

    public GameObject ShowProgress_01;
    public GameObject ShowProgress_02;
    public GameObject ShowProgress_03;
    public GameObject ShowProgress_04;
    public GameObject ShowProgress_05;
    public GameObject ShowProgress_06;
    public GameObject ShowProgress_07;

    private UIPanel UIPanel_for_mask;
    /// <summary>
    /// Real-time stamp of the last drift press that re-armed check_time_for_can_add_danqi. Start
    /// seeds it, so the first second after Start never re-arms.
    /// </summary>
    private float last_timepoint;


	void Start () {
        // Components are cached here, so Scroll_View_for_mask, Panel_tutorial_obj and mainCamera
        // must be wired before the object first becomes active.
        Panel_Tutorial = Panel_tutorial_obj.GetComponent<Panel_tutorial>();
        last_timepoint = Time.realtimeSinceStartup;
        UIPanel_for_mask = Scroll_View_for_mask.GetComponent<UIPanel>();
        if( totalAll_Net == null ){
            totalAll_Net = totalALL_net_obj.GetComponent<totalALL_net>();
        }
	
        if( smooth_follow == null ){
            smooth_follow = mainCamera.GetComponent<SmoothFollow>();
        }

        // 20000 is the normal camera height damping. btn_reposition_onClick lowers it to 2 for
        // three seconds around a respawn, and camera_reset_para restores this value.
        smooth_follow.heightDamping = 20000;
	}//func

    /// <summary>
    /// Static, so the chosen camera mode (1 to 3) is shared by all instances and outlives a scene
    /// load until Camera_reset sets it back to 1.
    /// </summary>
    public static int camera_type = 1;
	
 
	void Update () {
        // Polls a static flag set from elsewhere. This lets other code start the start-danqi
        // sequence without a reference to this instance.
        check_show_start_danqi_period_01();
     
        if( newDriving != null ){
            // Each frame shows drift_down_02 while the car's keep_checking is true, and
            // drift_up_01 otherwise.
            if (newDriving.keep_checking )
            {
                drift_up_01.SetActive(false);
                drift_down_02.SetActive(true);
            }
            else
            {
                drift_up_01.SetActive(true);
                drift_down_02.SetActive(false);
            }
        }
	}//func

    /// <summary>
    /// One-shot trigger. check_show_start_danqi_period_01 clears it as soon as it starts the
    /// sequence, so setting it again is needed for another run.
    /// </summary>
    public static bool is_can_show_start_danqi = false;

    public static bool check_show_start_danqi = false;
    bool start_record_touchPoint_time = false;
    /// <summary>
    /// Widens the mask panel's clip width (the z component of NGUI's clipRange) in 14 steps of 0.05
    /// s. The width grows by 23 per step from 23 to 299, then ends at 324, about 0.7 s in all.
    /// resetParameter shrinks it back to 1.
    /// </summary>
    IEnumerator show_start_danqi(){

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 23.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 46.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 69.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 92.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 115.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 138.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 161.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 184.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 207.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 230.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 253.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 276.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 299.0f, UIPanel_for_mask.clipRange.w);

        yield return new WaitForSeconds ( 0.05f );
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 324.0f, UIPanel_for_mask.clipRange.w);

    }//func


    /// <summary>
    /// Opens a 0.5 s window from 0.7 s to 1.2 s after the trigger. A forward press inside that
    /// window sets can_have_start_danqi.
    /// </summary>
    IEnumerator show_start_danqi_Record_touchPoint_time01(){
        yield return new WaitForSeconds ( 0.7f );
        start_record_touchPoint_time = true;

        yield return new WaitForSeconds ( 0.5f );
        start_record_touchPoint_time = false;
    }


    /// <summary>
    /// Clears check_show_start_danqi 1.7 s after the trigger, after the reveal and the press window
    /// have both ended.
    /// </summary>
    IEnumerator end_show_start_danqi(){
        yield return new WaitForSeconds ( 1.7f );
        check_show_start_danqi = false;
    }

    void check_show_start_danqi_period_01(){
        // The flag is cleared before the coroutines start, so one trigger starts the three timers
        // exactly once.
        if( is_can_show_start_danqi ){
            is_can_show_start_danqi = false;

            StartCoroutine( show_start_danqi() );
            StartCoroutine( show_start_danqi_Record_touchPoint_time01() );
            StartCoroutine( end_show_start_danqi() );
        }
    }

    void btn_forward_onPress(){

        // This check runs before the response and tutorial gates. A press inside the start window
        // counts even while the other buttons are still blocked.
        if( start_record_touchPoint_time ){
            can_have_start_danqi = true;
        }

        if( !check_button_can_Response() ){
            return;
        }

        // Tutorial gating used by the controls: forward works only at step 2, backward at 3, drift
        // at 5, accel-from-drift at 6, reposition at 7, and camera from step 8. Using a control at
        // its step reveals the tutorial's next-step button.
        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 2 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 2 ){
            Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
        }

        // Static switch on NewDriving_net. Both the forward and backward presses set it before
        // applying throttle.
        NewDriving_net.is_can_motor = true;
        newDriving.ButtonPress_throttle_forward();
    }

    void btn_forward_onRelease(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 2 ){
            return;
        }

           
             // The release is forwarded only under the same gates as the press, so a press and
             // release during a blocked state stay paired as no-ops.
             newDriving.ButtonRelease_throttle_forward();
    }

    void btn_forward_onClick(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 2 ){
            return;
        }

        
            newDriving.Button_click_throttle_Forward();
    }

    void btn_backward_onPress(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 3 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 3 ){
            Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
        }

        NewDriving_net.is_can_motor = true;
        newDriving.ButtonPress_throttle_back();

    }

    void btn_backward_onRelease(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 3 ){
            return;
        }

            newDriving.ButtonRelease_throttle_backward();
    }

    /// <summary>
    /// The danqi button has no tutorial gate, only the response check.
    /// </summary>
    void btn_danqi_onClick(){
        if( !check_button_can_Response() ){
            return;
        }

        newDriving.Button_accel();
    }

    void btn_reposition_onClick(){

        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 7 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 7 ){
            Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
        }


        // Grants the first-reposition reward once, only after the tutorial is done. It adds 50
        // money and shows achievement sign 4. It also persists both values with PlayerPrefs keys
        // prefixed by the login name, for example "<login>_reposition".
        if( totalALL_net.reposition == 0 && totalALL_net.has_finish_tutorial == 1 ){
            GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign( 4 );
            totalALL_net.reposition = 1;
            totalALL_net.your_money += 50;
            PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_reposition",  1 );
            PlayerPrefs.SetInt( PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money",  totalALL_net.your_money );
            PlayerPrefs.Save();
        }

        // The respawn itself is delayed 0.1 s. The camera damping drop takes effect at once and is
        // restored after 3 s.
        StartCoroutine ( reposition_car() );
        smooth_follow.heightDamping = 2f;
        StartCoroutine ( camera_reset_para() );
    }

    IEnumerator reposition_car(){
        yield return new WaitForSeconds ( 0.1f );
        newDriving.Button_Reborn();
    }

    IEnumerator camera_reset_para(){
        yield return new WaitForSeconds ( 3.0f );
        smooth_follow.heightDamping = 20000;
    }

    void btn_drift_onPress(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 5 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 5 ){
            Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
        }

            newDriving.ButtonPress_brake();
            // Starts a fresh danqi accumulation on the car. The pending amount is zeroed and the
            // re-arm flag cleared; the flag is set below only if the interval has passed.
            newDriving.is_adding_danqi = true;
            newDriving.temp_danqi_add_amount = 0.0f;

            newDriving.check_time_for_can_add_danqi = false;

           float current_time = Time.realtimeSinceStartup;
           // Uses real time, so it is not affected by time scale. Example with time_interval 1.0
           // and last_timepoint 10.0: a press at 10.6 leaves the flag false and the stamp at 10.0.
           // A press at 11.2 sets the flag and moves the stamp to 11.2.
           if( current_time > last_timepoint + time_interval ){
                  last_timepoint = current_time;
                  newDriving.check_time_for_can_add_danqi = true;
           }//if
    }//func


    void btn_drift_onRelease(){
        if( !check_button_can_Response() ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 5 ){
            return;
        }
           
            newDriving.ButtonRelease_brake();

            // Hands the accumulated drift to the car for progress, with the release moment in
            // scaled Time.time. The drift press above used real time instead.
            newDriving.can_add_danqi_progress = true;
            newDriving.temp_time_on_release_drift = Time.time;
            
            if( newDriving.has_drift ){
                // has_drift stays true for another second after release before it is cleared.
                StartCoroutine( reset_car_has_drift() );
            }

           newDriving.is_adding_danqi = false;
           
    }

    IEnumerator reset_car_has_drift(){
        yield return new WaitForSeconds ( 1.0f ); 

        newDriving.has_drift = false;
    }

    ////camera
    void btn_toggleCamera_onClick(){

        // Has no response gate, only a 0.3 s cooldown, so the camera can be toggled before game
        // time starts counting.
        if( !can_toggle_camera ){return;}

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step < 8 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 8 ){
            Panel_Tutorial.click_camera_count ++;
            // The tutorial's camera step needs two clicks before the next-step button appears. The
            // count lives on the tutorial panel.
            if( Panel_Tutorial.click_camera_count >= 2 ){
                Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
            }
        }

        can_toggle_camera = false;
        StartCoroutine( reset_can_toggle_camera() );


        // Cycles 1 to 2 to 3 and back to 1.
        camera_type ++;
        if( camera_type == 4 ){
            camera_type = 1;
        }

        local_Car.GetComponent<Acceleration_net>().toggle_Camera_from_type( camera_type );

    }

    /// <summary>
    /// Restores mode 1 and lifts any pending cooldown immediately.
    /// </summary>
    public void Camera_reset(){
        can_toggle_camera = true;
        camera_type = 1;
        local_Car.GetComponent<Acceleration_net>().toggle_Camera_from_type( camera_type );
    }

    IEnumerator reset_can_toggle_camera(){
        yield return new WaitForSeconds ( 0.3f ); 
        can_toggle_camera = true;
    }


    void btn_toggle_daoju_of_up(){
        if( !check_button_can_Response() ){
            return;
        }

        // Cycles 1 to daoju_total_type and wraps. With 9 types, type 9 goes back to 1.
        current_daoju_type_up ++;
        if( current_daoju_type_up > daoju_total_type ){
            current_daoju_type_up = 1;
        }
        contrl_show_daoju_up( current_daoju_type_up );

    }//func

    void btn_fire_daoju_up(){
     
    }

    void btn_fire_daoju_down(){

    }

    void btn_accel_from_given_drift(){
        // There is no response gate here, only the tutorial step-6 gate.
        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step != 6 ){
            return;
        }

        if( totalALL_net.has_finish_tutorial == 0 && Panel_Tutorial.current_step == 6 ){
            Panel_Tutorial.Btn_Next_step.SetActiveRecursively ( true );
        }

        newDriving.Button_accel_from_given_drift();
    }

    public GameObject mainCamera;
    public GameObject Camera_NGUI;

    /// <summary>
    /// Turns off the car's camera audio listener and the main camera before the async load of
    /// "nullForSecne". The HUD is deactivated first, so its coroutines stop.
    /// </summary>
    public void Btn_back_to_lobby(){
        this.gameObject.SetActiveRecursively ( false );

        local_Car.GetComponent<Acceleration_net>().disable_AudioListener_of_toggle_Camera();

        totalAll_Net.control_audio_listener_02();
        mainCamera.SetActive ( false );

        Application.LoadLevelAsync("nullForSecne");
    }

    /// <summary>
    /// Returns false until the scene controller's canCount_gameTime000 is true. Every handler that
    /// calls it ignores input until then.
    /// </summary>
    public bool check_button_can_Response(){
        if( !scene01_contrl_net.canCount_gameTime000){
            return false;
        }
  
        return true;
    }

    /// <summary>
    /// Activates label current_rank - 1 and hides the other five. A value outside 1 to 6 matches no
    /// case and leaves the labels unchanged.
    /// </summary>
    public void Control_show_Rank_label( int current_rank ){
        switch( current_rank ){
            
            case 1:
            for( int i = 0; i < 6; i++ ){
                if( i == 0 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;
            
            case 2:
            for( int i = 0; i < 6; i++ ){
                if( i == 1 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 3:
            for( int i = 0; i < 6; i++ ){
                if( i == 2 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 4:
            for( int i = 0; i < 6; i++ ){
                if( i == 3 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 5:
            for( int i = 0; i < 6; i++ ){
                if( i == 4 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 6:
            for( int i = 0; i < 6; i++ ){
                if( i == 5 ){
                    show_Rank_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_label[i].SetActive ( false );
                }//else
            }//for
            break;

        }//switch
    }//func

    /// <summary>
    /// Selects the background by total player count: count c shows index c - 1. Counts outside 1 to
    /// 6 change nothing.
    /// </summary>
    public void Control_show_Rank_back_label( int total_playerCount ){
        switch( total_playerCount ){
            
            case 1:
            for( int i = 0; i < 6; i++ ){
                if( i == 0 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

             case 2:
            for( int i = 0; i < 6; i++ ){
                if( i == 1 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 3:
            for( int i = 0; i < 6; i++ ){
                if( i == 2 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 4:
            for( int i = 0; i < 6; i++ ){
                if( i == 3 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 5:
            for( int i = 0; i < 6; i++ ){
                if( i == 4 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 6:
            for( int i = 0; i < 6; i++ ){
                if( i == 5 ){
                    show_Rank_back_label[i].SetActive ( true );
                }
                else
                {
                    show_Rank_back_label[i].SetActive ( false );
                }//else
            }//for
            break;

        }//switch
    }//func

    /// <summary>
    /// Maps laps needed to a label: 4 gives index 3, 3 gives 2, 2 gives 1. Any other value,
    /// including 1, falls to the default and shows index 2, the same as 3 laps.
    /// </summary>
    public void control_show_total_Lap_label( int lap_need_pass_Stage ){
        switch ( lap_need_pass_Stage ){
            case 4:
            for( int i = 1; i <= 3; i++ ){
                if( i == 3 ){
                    show_total_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_total_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 3:
            for( int i = 1; i <= 3; i++ ){
                if( i == 2 ){
                    show_total_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_total_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 2:
            for( int i = 1; i <= 3; i++ ){
                if( i == 1 ){
                    show_total_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_total_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;

            default:
            for( int i = 1; i <= 3; i++ ){
                if( i == 2 ){
                    show_total_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_total_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;
        }//switch
    }//func


    /// <summary>
    /// Lap 0 shows the same label as lap 1, so the race start reads as lap 1. Laps above 3, or
    /// negative laps, leave the display unchanged.
    /// </summary>
    public void control_show_current_Lap_label( int current_Lap ){
        switch ( current_Lap ){
            case 0:
            case 1:
            for( int i = 1; i <= 3; i++ ){
                if( i == 1 ){
                    show_current_Lap_label[i].SetActive ( true );
                }
                else{
                    show_current_Lap_label[i].SetActive ( false );
                }//if
            }//for
            break;

            case 2:
            for( int i = 1; i <= 3; i++ ){
                if( i == 2 ){
                    show_current_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_current_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;

            case 3:
            for( int i = 1; i <= 3; i++ ){
                if( i == 3 ){
                    show_current_Lap_label[i].SetActive ( true );
                }
                else
                {
                    show_current_Lap_label[i].SetActive ( false );
                }//else
            }//for
            break;
            default:
            break;
        }//switch
    }//func

    /// <summary>
    /// Slot 0 of each daoju array is the frame, shown alongside the current icon. Conditions 2 and
    /// 3 do nothing.
    /// </summary>
    public void contrl_show_daoju( int condition ){
        switch( condition ){
            case 1:
                daoju_up[ 0 ].SetActive ( true );
                daoju_down[ 0 ].SetActive ( true );

                contrl_show_daoju_up( current_daoju_type_up );
                contrl_show_daoju_down( current_daoju_type_down );
            break;

            case 2:

            break;

            case 3:
         
            break;

            default:
            daoju_up[ 0 ].SetActive ( true );
            daoju_down[ 0 ].SetActive ( true );

            contrl_show_daoju_up( current_daoju_type_up );
            contrl_show_daoju_down( current_daoju_type_down );
            break;
        }//switch
    }//func

    /// <summary>
    /// Index i shows daoju type i, for i from 1 to daoju_total_type. A type outside that range
    /// hides every icon in the slot.
    /// </summary>
    public void contrl_show_daoju_up( int Current_daoju_type_up ){
        for( int i = 1; i <= daoju_total_type; i++ ){
            if( i == Current_daoju_type_up ){
                daoju_up[ i ].SetActive ( true );
            }
            else
            {
                daoju_up[ i ].SetActive ( false );
            }
        }//for

    }//func

    public void contrl_show_daoju_down( int Current_daoju_type_down ){
        for( int i = 1; i <= daoju_total_type; i++ ){
            if( i == Current_daoju_type_down ){
                daoju_down[ i ].SetActive ( true );
            }
            else
            {
                daoju_down[ i ].SetActive ( false );
            }
        }//for
    }//func

    /// <summary>
    /// Splits speed into decimal digits. For 137: hundreds 137/100 = 1, tens (137 - 100)/10 = 3,
    /// ones 137 % 10 = 7. At 1000 or more the hundreds value is 10 or greater and no hundreds
    /// sprite is shown. A negative speed gives a negative ones digit, so that place goes blank.
    /// </summary>
    public void contrl_show_speed( int speed_value ){
        int first_bit_speed = speed_value/100;
        int second_bit_speed = ( speed_value - first_bit_speed * 100 )/10;
        int third_bit_speed = speed_value % 10;

        for( int j = 0; j <= 9; j++ ){
            if( j == ( first_bit_speed ) ){
                show_speed_position_01[j].SetActive ( true );
            }
            else{
                show_speed_position_01[j].SetActive ( false );
            }
        }//for

        for( int j = 0; j <= 9; j++ ){
            if( j ==  (second_bit_speed) ){
                show_speed_position_02[j].SetActive ( true );
            }
            else{
                show_speed_position_02[j].SetActive ( false );
            }
        }//for


        // The ones digit refreshes at most every 0.1 s, while the hundreds and tens refresh on
        // every call.
        if( can_update_one_value ){
            can_update_one_value = false;
            // StartCoroutine cannot run on an inactive object. If the HUD is inactive here, the
            // throttle stays closed until resetParameter or resetParameter_02 sets it true again.
            if(this.gameObject.activeSelf){
                StartCoroutine ( reset_can_update_one_value() );
            }
            for( int j = 0; j <= 9; j++ ){
                if( j == ( third_bit_speed ) ){
                    show_speed_position_03[j].SetActive ( true );
                }
                else{
                    show_speed_position_03[j].SetActive ( false );
                }
            }//for
        }
    }

    IEnumerator reset_can_update_one_value(){
        yield return new WaitForSeconds(0.1f);
        can_update_one_value = true;
    }

    /// <summary>
    /// Prepares the HUD for a new race. It rearms the result guard and throttle, stops the
    /// countdown flag, collapses the mask to width 1, and shows rank 1 of 6 and lap 0 against the
    /// stage's lap count.
    /// </summary>
    public void resetParameter(){
        already_show_result_once = false;
        can_show_back_count_num = false;

        reset_back_count_num();

        can_update_one_value = true;

        // This local shadows the cached field and reads the component again, so it works even
        // before Start has run.
        UIPanel UIPanel_for_mask = Scroll_View_for_mask.GetComponent<UIPanel>();
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 1.0f, UIPanel_for_mask.clipRange.w);


        Control_show_Rank_label( 1 );
        Control_show_Rank_back_label( 6 );

        if( totalAll_Net == null ){
            totalAll_Net = totalALL_net_obj.GetComponent<totalALL_net>();
        }

        control_show_total_Lap_label( totalALL_net.stagePass_need_lap );
        control_show_current_Lap_label( 0 );
    }//func

    /// <summary>
    /// Lighter reset. Unlike resetParameter, it leaves already_show_result_once and
    /// can_show_back_count_num as they are, and it does not look up totalAll_Net.
    /// </summary>
    public void resetParameter_02(){
     
        can_update_one_value = true;

        UIPanel UIPanel_for_mask = Scroll_View_for_mask.GetComponent<UIPanel>();
        UIPanel_for_mask.clipRange =  new Vector4(UIPanel_for_mask.clipRange.x, UIPanel_for_mask.clipRange.y, 1.0f, UIPanel_for_mask.clipRange.w);

        control_show_total_Lap_label( totalALL_net.stagePass_need_lap );
        control_show_current_Lap_label( 0 );
        Control_show_Rank_label( 1 );
        Control_show_Rank_back_label( 6 );
    }

    //danqi show
    public GameObject Sprite_danqi_full;
    public GameObject Sprite_danqi_back;

    /// <summary>
    /// Starts the danqi display empty: the full sprite is hidden and the background is shown.
    /// </summary>
    public void resetParameter_for_control_danqi_show(){
        
        Sprite_danqi_full.SetActive ( false );
      
        Sprite_danqi_back.SetActive ( true );
        
    }

    /// <summary>
    /// Static, so the start-window press flag can be read without a reference to this instance.
    /// This class only sets it to true.
    /// </summary>
    public static bool can_have_start_danqi = false;


    /// <summary>
    /// Cached from Panel_tutorial_obj in Start. It holds the tutorial step that every gated handler
    /// checks.
    /// </summary>
    private Panel_tutorial Panel_Tutorial;

    public GameObject Panel_tutorial_obj;
   
    public bool check_btn_reposition_can_Response(){
        
        return true;
    }

}//
