/*
 * Handles closing the gift-money panel. Each close adds money to totalALL_net.your_money and saves
 * it in PlayerPrefs under keys prefixed by the stored login name. The first close adds 100 and the
 * later ones add 88. It then hides itself and, unless chooseMap02 is showing its second screen,
 * gives name input back to the map chooser.
 */
using UnityEngine;

public class Panel_give_money : MonoBehaviour {

	
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	
	

	void Start () {
		// Panel_chooseMap must be assigned in the Inspector, because btn_return uses this
		// reference.
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	void Update () {
	
	}
	
	
	void btn_return()
	{
		
		totalALL_net.show_give_money = false;
		
		// For example, 50 coins on the first close becomes 150 and sets the flag to 1, so a later
		// close turns 150 into 238.
		if (totalALL_net.is_first_give_Money == 0) {
			totalALL_net.is_first_give_Money = 1;
			
			
			totalALL_net.your_money += 100;//赠送100			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_is_first_give_Money",1);	
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);	
			}
		else {
			totalALL_net.your_money += 88;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName","")+"_your_money",totalALL_net.your_money);	
			}
		PlayerPrefs.Save();
		
		this.gameObject.SetActiveRecursively(false);
		
		if(ChooseMap02.is_showing_2rd_screen == false)
		{
			ChooseMap02.enable_input_name();
			ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		}
		
	}
	
	
}
