using UnityEngine;

//对话框上的昵称部分 (快速注册后输入昵称), 与 DialogControl 的 panel_Dialog 同一物体
public class Panel_dialog : MonoBehaviour {

	public GameObject total_change_nickName;	//昵称输入框与提示

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void show___total_change_nickName()
	{
		total_change_nickName.SetActiveRecursively(true);
	}
	
	public void hide___total_change_nickName()
	{
		total_change_nickName.SetActiveRecursively(false);
	}
	
	//不取昵称, 返回登录界面 (对话框由 DialogControl 关闭)
	public void btn_return()
	{
		hide___total_change_nickName();
	}
}
