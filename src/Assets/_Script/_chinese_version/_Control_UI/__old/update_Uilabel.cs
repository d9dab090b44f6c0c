/*
 * Every frame, refreshes its own UILabel with the stored top rank for the map that ranking_list
 * currently shows.
 */
using UnityEngine;

public class update_Uilabel : MonoBehaviour {
	private UILabel uilabel;
	private ranking_list ranking_List;
	public GameObject Panel_ranking_list;
	//控制换更新的是什么
	//1 --- 地图里面的第一名
	public int show_use_type = 1;
	// Use this for initialization
	void Start () {
		uilabel = this.gameObject.GetComponent<UILabel>();
		ranking_List = Panel_ranking_list.GetComponent<ranking_list>();
	}
	
	// Update is called once per frame
	void Update () {
		// Only type 1 is handled, and any other value leaves the label unchanged; index
		// current_map - 1 needs current_map to be 1 or more.
		switch(show_use_type){
		case 1:
			if(totalALL_net.currentRank_for_each_stage[ranking_List.current_map - 1] == "ZanWu"){
				uilabel.text = "暂无";
			}else{
				uilabel.text = totalALL_net.currentRank_for_each_stage[ranking_List.current_map - 1];
			}
			break;
		}
	}
}
