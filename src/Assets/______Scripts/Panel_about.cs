/*
 * A back-button panel whose target depends on the static show_state. A value of 1 reopens the
 * login panel, 2 reopens the register panel, and any other value hands control back to the
 * chooseMap02 map screen. contrl_show_on_enter opens the panel and shows the background picture
 * only for states 1 and 2.
 */
using UnityEngine;

public class Panel_about : MonoBehaviour {

	public static int show_state = 1;
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;

	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	public GameObject total_back_pic____new;
	

	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	void Update () {
	
	}
	
	
	void btn_return()
	{
		// The button does nothing while the give-money display is up.
		if(totalALL_net.show_give_money)
		{
			return;
		}
		
		switch(show_state)
		{
		case 1:
			Panel_login_01.SetActive(true);
			this.gameObject.SetActiveRecursively(false);
		break;
		case 2:
			Panel_login_register_01.SetActive(true);
			this.gameObject.SetActiveRecursively(false);
		break;
		default:
			ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
			this.gameObject.SetActiveRecursively(false);
			ChooseMap02.is_showing_2rd_screen = false;
			ChooseMap02.enable_input_name();
		break;
		}
	}
	
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActiveRecursively(true);
		
		//从登录/注册界面进入时显示背景图, 从地图界面(999)进入时不显示
		total_back_pic____new.SetActive(show_state == 1 || show_state == 2);
	}
}
