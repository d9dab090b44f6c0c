/*
 * Closes a praise prompt shown over the map-choice screen. Confirming also grants a one-time
 * reward of 500 money and an achievement sign, saved per login name in PlayerPrefs.
 */
using UnityEngine;

public class Panel_praise : MonoBehaviour {
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	// Use this for initialization
	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void btn_return(){
		
		if(totalALL_net.show_give_money)
			return;
		
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		this.gameObject.SetActiveRecursively(false);
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
	}
	
	void btn_sure(){
		
		if(totalALL_net.show_give_money)
			return;
		
		// Closing happens first, so the panel hides even when the reward was already given;
		// darling 0 means not yet rewarded.
		btn_return();
		if(totalALL_net.darling == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(27); 
			totalALL_net.darling = 1;
			totalALL_net.your_money += 500;
			
			// Keys are prefixed with the stored login name, so each account keeps its own flag and
			// balance.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_darling", totalALL_net.darling);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);
			PlayerPrefs.Save();
		}
		
	}
}
