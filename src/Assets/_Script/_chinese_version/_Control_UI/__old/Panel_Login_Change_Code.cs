/*
 * Shows the change-password form, clears its four inputs on entry and hands confirmation to
 * LoginUIControl. On return it reopens whichever panel opened it, as recorded in the static
 * current_ST.
 */
using UnityEngine;

public class Panel_Login_Change_Code : MonoBehaviour {
	/// <summary>
	/// The opening panel sets this before showing this one: 1 from login, 2 from registration.
	/// Value 3 selects the map panel, and any other value hides this panel without showing another.
	/// </summary>
	public static int current_ST = 1;
	public GameObject Panel_Login_Change_Code__obj;
	public UIInput input_LoginName;
	public UIInput input_LoginCode;
	public UIInput input_NewCode;
	public UIInput input_Sure_NewCode;
	public LoginUIControl login_UIControl;
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;
	public GameObject Panel_chooseMap;
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void contrl_show_on_enter(){
		input_LoginName.value = string.Empty;
		input_LoginCode.value = string.Empty;
		input_NewCode.value = string.Empty;
		input_Sure_NewCode.value = string.Empty;
	}
	private void btn_login_changeCode___sure(){
		login_UIControl.btn_login_changeCode___sure();
	}
	private void btn_return(){
		this.gameObject.SetActive(false);
		switch(current_ST){
		case 1:
			Panel_login_01.SetActive(true);
			break;
		case 2:
			Panel_login_register_01.SetActive(true);
			break;
		case 3:
			Panel_chooseMap.SetActive(true);
			break;
		}
	}
}
