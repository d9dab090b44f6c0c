/*
 * Confirms quitting from the map-choice screen. Return restores the map screen's scroll depth,
 * name input and second-screen flag, confirm quits the application, and both are ignored while
 * totalALL_net.show_give_money is set.
 */
using UnityEngine;

public class Panel_quit : MonoBehaviour {
	public GameObject totalALL_net_obj;
	private totalALL_net totalALL;
	//主要是用于点返回时，设置其transform.position的
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	// Use this for initialization
	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
		totalALL = totalALL_net_obj.GetComponent<totalALL_net>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//直接返回
	void btn_return(){
		if(totalALL_net.show_give_money)
			return;
		
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		this.gameObject.SetActiveRecursively(false);
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
	}
	//直接退出
	void btn_sure(){
		if(totalALL_net.show_give_money)
			return;
		
		Application.Quit();
	}
}
