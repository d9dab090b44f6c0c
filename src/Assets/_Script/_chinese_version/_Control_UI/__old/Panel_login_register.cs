/*
 * Drives the registration screen: each button either hides this panel and shows another, or hands
 * work to LoginUIControl, and most buttons do nothing while MaskUIControl.isShowMaskNow is set.
 * Before it shows the about, help, quit or change-password panel, it writes a static state value
 * on that panel's class so the panel knows to come back here.
 */
using UnityEngine;

public class Panel_login_register : MonoBehaviour {
	public LoginUIControl login_UIControl;
	public GameObject Panel_login_01;
	public GameObject Panel_about_obj;
	public GameObject Panel_help_obj;
	public GameObject Panel_quit;
	public GameObject Panel_login_change_Code___obj;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void btn_register(){
		
		if(MaskUIControl.isShowMaskNow)
			return;
		
		// Registration itself is left to LoginUIControl and this panel stays visible; it is hidden
		// only through the public handle_for_return or handle_for_after_confirm.
		login_UIControl.clickLoginConfirmReg____new();
		
	}
	private void btn_return(){
		
		if(MaskUIControl.isShowMaskNow)
			return;
		
		login_UIControl.clickLoginRegBack___new();
	}
	
	public void handle_for_return(){
		this.gameObject.SetActive(false);
		Panel_login_01.SetActiveRecursively(true);
	}
	public void handle_for_after_confirm(){
		this.gameObject.SetActive(false);
		Panel_login_01.SetActiveRecursively(true);
	}
	
	
	public void contrl_show_on_enter(){
		Set_input_to___empty();
	}
	private void Set_input_to___empty(){
		// Both defaultText and value are cleared, so neither placeholder nor typed text from an
		// earlier visit remains in the inputs held by LoginUIControl.
		login_UIControl.input_regLoginName.defaultText = string.Empty;
		login_UIControl.input_regLoginPwd.defaultText = string.Empty;
		login_UIControl.input_regNickName.defaultText = string.Empty;
		
		login_UIControl.input_regLoginName.value = string.Empty;
		login_UIControl.input_regLoginPwd.value = string.Empty;
		login_UIControl.input_regNickName.value = string.Empty;
	}
	private void btn_about(){
		if(MaskUIControl.isShowMaskNow)
			return;
		// show_state 2 marks registration as the caller, where the login panel uses 1.
		Panel_about.show_state = 2;
		Panel_about_obj.SetActiveRecursively(true);
		Panel_about_obj.GetComponent<Panel_about>().contrl_show_on_enter();
		this.gameObject.SetActive(false);
		
	}
	//方向转换到 help
	private void btn_help(){
		if(MaskUIControl.isShowMaskNow)
			return;
		Panel_help.show_state = 2;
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
				Application.OpenURL("http://play.cn/");
				break;
			case 1:
				Application.OpenURL("http://app.vmall.com/");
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
	
	private void btn_quit(){
		// Value 2 makes the quit dialog's return reopen this panel.
		Panel_Quit02.current_ST = 2;
		this.gameObject.SetActive(false);
		this.Panel_quit.SetActiveRecursively(true);
	}
	
	private void btn_change_code(){
		Panel_Login_Change_Code.current_ST = 2;
		this.gameObject.SetActive(false);
		Panel_login_change_Code___obj.SetActiveRecursively(true);
		Panel_login_change_Code___obj.GetComponent<Panel_Login_Change_Code>().contrl_show_on_enter();
	}
}
