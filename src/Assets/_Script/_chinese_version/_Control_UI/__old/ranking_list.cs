/*
 * Shows one map's leaderboard at a time. Entering picks map 1, the toggle cycles through three
 * maps and asks Billboard for that map's record, and only the matching title object is shown.
 */
using UnityEngine;
using System.Collections;

public class ranking_list : MonoBehaviour {
	public GameObject ALL_game_SOUND;
	//用于在退出时返回地图界面
	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	/// <summary>
	/// One-based map number; update_Uilabel reads it to pick the rank string.
	/// </summary>
	public int current_map = 1;
	private int total_map = 3;
	public GameObject[] title_map = new GameObject[3];
	// Use this for initialization
	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void btn_toggle_map(){
		
		if(totalALL_net.show_give_money)
			return;
		
		// Wraps 3 back to 1; Billboard takes the zero-based index, so map 3 requests record 2.
		current_map ++;
		if(current_map > total_map)
			current_map = 1;
		//换了地图之后需要重新将其聘请数据加载出来...
		ALL_game_SOUND.GetComponent<Billboard>().getBillboard_Record(current_map - 1);
		show_only_one_title(current_map);
	}
	public void contrl_show_on_enter(){
		//一进来，首先是第一个。所以需要加载第一个的数据
		current_map = 1;
		ALL_game_SOUND.GetComponent<Billboard>().getBillboard_Record(current_map - 1);
		show_only_one_title(current_map);
	}
	void show_only_one_title(int map_index){
		for(int a = 0; a < title_map.Length; a ++){
			if(a == map_index - 1){
				title_map[a].SetActive(true);
			}else{
				title_map[a].SetActive(false);
			}
		}
	}
	void btn_return(){
		
		if(totalALL_net.show_give_money)
			return;
		
		// The map screen is shown first, and this panel is hidden 0.03 s later by a coroutine.
		Panel_chooseMap.SetActive(true);
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		StartCoroutine(handle_hide_ranking_list());
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
	}
	
	IEnumerator handle_hide_ranking_list(){
		yield return new WaitForSeconds(0.03f);
		this.gameObject.SetActiveRecursively(false);
	}
}
