/*
 * Drives the login screen. Login and quick registration are handed to LoginUIControl, and the
 * public sucess_into_Game moves on to map choice. Other buttons hide this panel and show the
 * about, help, registration, quit or change-password panel, first setting a static state value on
 * that panel's class so it returns here. Most buttons are ignored while
 * MaskUIControl.isShowMaskNow is set.
 */
using UnityEngine;

public class Panel_login : MonoBehaviour {
	public LoginUIControl login_UIControl;
	public totalALL_net totalALL___net;
	public GameObject Panel_chooseMap;
	public GameObject Panel_about_obj;
	public GameObject Panel_help_obj;
	public GameObject Panel_quit;
	public GameObject Panel_login_register_01;
	public GameObject Panel_login_change_Code___obj;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	private void btn_enter_into_game(){
		if(MaskUIControl.isShowMaskNow)
			return;
		
		login_UIControl.clickLoginGame();
	}
	public void sucess_into_Game(){
		// data_handle runs before the map screen's contrl_show_on_enter, so the map screen is set
		// up after the player data has been handled.
		totalALL___net.data_handle();
		//到选地图界面
		Panel_chooseMap.SetActiveRecursively(true);
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter();
		this.gameObject.SetActive(false);
		
	}
	public void contrl_show_on_enter(){
		
	}
	private void btn_about(){
		if(MaskUIControl.isShowMaskNow)
			return;
		// show_state 1 marks the login panel as the caller.
		Panel_about.show_state = 1;
		Panel_about_obj.SetActiveRecursively(true);
		Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
		this.gameObject.SetActive(false);
		
	}
	//方向转换到 help
	private void btn_help(){
		if(MaskUIControl.isShowMaskNow)
			return;
		Panel_help.show_state = 1;
		Panel_help_obj.SetActiveRecursively(true);
		Panel_help_obj.GetComponent<Panel_help>().contrl_show_on_enter();
		this.gameObject.SetActive(false);
		
	}
	private void btn_moreGame(){
		if(MaskUIControl.isShowMaskNow)
			return;
		if(totalALL_net.show_give_money)
			return;
		
		// 根据渠道ID切换相应连接，后续若增加渠道，修改此处
		switch(IAPTools.quDaoID)
		{
			case 0:
				Application.OpenURL("http://mm.10086.cn/");
				break;
			case 1:
				Application.OpenURL("http://play.cn/");
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				Application.OpenURL("http://play.cn/");
				break;
			case 5:
				break;
			default:
				Application.OpenURL("http://play.cn/");
				break;
		}
		
	}
	
	private void btn___go_to_register(){
		
		if(MaskUIControl.isShowMaskNow)
			return;
		
		this.gameObject.SetActive(false);
		Panel_login_register_01.SetActiveRecursively(true);
		//调用注册界面
		Panel_login_register_01.GetComponent<Panel_login_register>().contrl_show_on_enter();
		
		
	}
	
	private void btn_quick_register(){
		if(MaskUIControl.isShowMaskNow)
			return;
		
		login_UIControl.clickLoginQuickReg();
	}
	
	private void btn_quit(){
		// Value 1 makes the quit dialog return here.
		Panel_Quit02.current_ST = 1;
		this.gameObject.SetActive(false);
		this.Panel_quit.SetActiveRecursively(true);
	}
	
	private void btn_change_code(){
		Panel_Login_Change_Code.current_ST = 1;
		this.gameObject.SetActive(false);
		Panel_login_change_Code___obj.SetActiveRecursively(true);
		Panel_login_change_Code___obj.GetComponent<Panel_Login_Change_Code>().contrl_show_on_enter();
	}
}
