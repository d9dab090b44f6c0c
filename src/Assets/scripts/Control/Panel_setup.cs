/*
 * A settings panel that edits gravity, sound volume and a special-effects switch, all held in
 * static fields of totalALL_net. contrl_show_on_enter opens the panel and copies those statics
 * into the volume bars, effect indicators and scrollbar. The button handlers change the statics
 * directly. The two close paths turn the scrollbar back into gravity_Rate and write gravity and
 * effects to PlayerPrefs under keys prefixed with the stored login name. Which close path runs
 * depends on whether the loaded scene is one of three named game scenes.
 */
using UnityEngine;
using Umeng;


public class Panel_setup : MonoBehaviour
{
	public GameObject Panel_chooseMap; private chooseMap02 ChooseMap02;
	public GameObject total_all_obj;   private totalALL_net total_all;
	public GameObject Panel_pause_game;
	public GameObject special_Effect_on;
	public GameObject special_Effect_off;
	public GameObject Garvity_ScrollBar;

	public GameObject[] show_soundVolume = new GameObject[4];



	// Use this for initialization
	void Start ()
	{
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();

		total_all   = total_all_obj.	GetComponent<totalALL_net>();


	}
	
	// Update is called once per frame
	void Update ()
	{}


	void btn_return_total_all()
	{


		// Only these three scene names count as a race in progress. Closing there reopens the
		// pause panel; anywhere else, control goes back to the map chooser.
		if(Application.loadedLevelName.Equals("rushan_data_new_ok 1") || Application.loadedLevelName.Equals("dishini_data_ok") || Application.loadedLevelName.Equals("beijing_data_ok"))	//是游戏场景
		{
			btn_return_02_from_GameScence();
		}else
		{
			btn_return();
		}


	}

	void btn_return()
	{
		// Ignored while the give-money flag is set, so nothing is hidden or saved then.
		if(totalALL_net.show_give_money)
		{
			return;
		}
		
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		
		gameObject.SetActiveRecursively(false);
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
		
		ChooseMap02.enable_touch_BoxCollider();
		
		
		
		
		
		// Maps scrollbar 0..1 onto gravity 0.2..2.0: a scrollValue of 0.5 gives (90 + 20) / 100 =
		// 1.1. contrl_show_on_enter applies the inverse.
		totalALL_net.gravity_Rate = ((Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue) * 180.0f + 20.0f) / 100.0f;
		PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName", "") + "_gravity_Rate", totalALL_net.gravity_Rate); 
		
		
		//特效
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_SpecialEffects", totalALL_net.SpecialEffects); 
		
		
		PlayerPrefs.Save();


	}


	void btn_return_02_from_GameScence()
	{
		Panel_pause_game.SetActive(true);
		gameObject.SetActiveRecursively(false);
		
		
		
		
		
		totalALL_net.gravity_Rate = ((Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue) * 180.0f + 20.0f) / 100.0f;
		PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName", "") + "_gravity_Rate", totalALL_net.gravity_Rate); 
		
		
		//特效
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_SpecialEffects", totalALL_net.SpecialEffects); 
		
		
		
		
		
		
		PlayerPrefs.Save();
	}
	
	void btn_soundVolume(GameObject obj)
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}
		// The button name must carry a number after its first 17 characters. 1 to 4 select mute,
		// 30%, 60% and full volume.
		string btn_str = obj.name;
		//前17个字符为固定的
		int show_type  = int.Parse(btn_str.Substring(17));
		switch(show_type)
		{
		case 1:
			totalALL_net.sound_Volume_size = 0;//0,无声音
			totalALL_net.sound_Volume_type = 1;
			break;
		case 2:
			totalALL_net.sound_Volume_size = 0.3f;//30%
			totalALL_net.sound_Volume_type = 2;
			break;
		case 3:
			totalALL_net.sound_Volume_size = 0.6f;//60%
			totalALL_net.sound_Volume_type = 3;
			break;
		case 4:
			totalALL_net.sound_Volume_size = 1;//100%
			totalALL_net.sound_Volume_type = 4;//4,音量 满格
			break;
		}
		
		
		
		total_all.control_All_sound(totalALL_net.sound_Volume_size);
		
		
		// Lights the first show_type bars: level 3 turns on indices 0, 1 and 2 and turns off 3. A
		// number outside 1..4 leaves the volume unchanged but still redraws the bars.
		for(int i = 0; i < show_soundVolume.Length; i++)
		{
			GameObject show_obj = show_soundVolume[i];
			if(i <= show_type - 1)
			{
				show_obj.SetActive(true);
			}else
			{
				show_obj.SetActive(false);
			}
		}



	}


	void btn_toggle_special_Effect()
	{
		if(totalALL_net.show_give_money)
		{
			return;
		}
		
		// Only flips the static flag and its two indicators. The value reaches PlayerPrefs when
		// the panel is closed.
		if(totalALL_net.SpecialEffects == 1)//特效开
		{
			totalALL_net.SpecialEffects = 0;//设为 关
			
			special_Effect_on.SetActive(false);
			special_Effect_off.SetActive(true);
		}else                         	  //特效关
		{
			totalALL_net.SpecialEffects = 1;//设为 开
			
			special_Effect_on.SetActive(true);
			special_Effect_off.SetActive(false);
		}

	}



	//[包含在游戏里按Pause的弹出, 及在地图界面弹出] * 统一入口
	public void contrl_show_on_enter()
	{
		gameObject.SetActiveRecursively(true);


		for(int i = 0; i < show_soundVolume.Length; i++)
		{
			GameObject show_obj = show_soundVolume[i];
			if(i <= totalALL_net.sound_Volume_type - 1)
			{
				show_obj.SetActive(true);
			}else
			{
				show_obj.SetActive(false);
			}
		}


		if(totalALL_net.SpecialEffects == 1)
		{
			special_Effect_on.SetActive(true);
			special_Effect_off.SetActive(false);
		}else
		{
			special_Effect_on.SetActive(false);
			special_Effect_off.SetActive(true);
		}
	

		// Inverse of the close-time mapping: a gravity_Rate of 1.1 gives (110 - 20) / 180 = 0.5.
		Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = (totalALL_net.gravity_Rate * 100 - 20) / 180.0f;

	}
    

}
