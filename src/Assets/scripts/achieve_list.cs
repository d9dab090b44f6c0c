/*
 * Shows a list of 31 achievements as reached or unreached, and handles the clicks that open an
 * achievement's detail panel or return to map selection. contrl_show_on_enter first copies one
 * flag per achievement from totalALL_net into reached_or_unreached, then shows either the YES or
 * the NO sign for each slot. The two button handlers share the static is_showing_introduce flag
 * and ignore input while it or totalALL_net.show_give_money is true. btn_return depends on Start
 * having cached the chooseMap02 component.
 */
using UnityEngine;
using System.Collections;

public class achieve_list : MonoBehaviour {

	public GameObject Panel_chooseMap;
	
	/// <summary>
	/// Cached from Panel_chooseMap in Start and null until then, so btn_return must not run
	/// earlier.
	/// </summary>
	private chooseMap02 ChooseMap02;
	
		public GameObject Panel_achieve_small_introduce;
	
		/// <summary>
		/// The three arrays are parallel and indexed by achievement slot 0 to 30; contrl_show_sign
		/// loops over reached_or_unreached.Length, so both sign arrays need at least that many
		/// non-null entries.
		/// </summary>
		public bool[] reached_or_unreached = new bool[31];
		public GameObject[] sign_YES_reached = new GameObject[31];
		public GameObject[] sign_NO_unreached = new GameObject[31];
	
	
	
	/// <summary>
	/// Static, so it is shared by every instance; while true, both buttons do nothing, and nothing
	/// in this class sets it back to false.
	/// </summary>
	public static bool is_showing_introduce = false;
	// Use this for initialization
	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		/// <summary>
		/// Only acts when no give-money prompt and no detail panel is showing.
		/// </summary>
		private void btn_show_introduce(GameObject obj) {
		
		if(totalALL_net.show_give_money) {
			return;
		}
		
		if(is_showing_introduce) {
			return;
		}
		
		// Parses everything after the first 13 characters of the clicked object's name, so a
		// 13-character prefix followed by "05" yields slot 5; a shorter name throws
		// ArgumentOutOfRangeException and a non-numeric tail throws FormatException.
		int index = int.Parse( obj.name.Substring(13) );// Achieve_item_index_01;
		
		
		Panel_achieve_small_introduce.GetComponent<achieve_small_introduce>().contrl_show_on_open(index);
		// Set after the panel is opened, so later clicks are blocked until the flag is cleared.
		is_showing_introduce = true;
	}
	
	
	
	
	
	private void btn_return() {
		
		if(totalALL_net.show_give_money) {
			return;
		}
		
		if(is_showing_introduce) {
			return;
		}
		
		// The map panel is activated and its scroll depth reset before this list is hidden, and
		// the hide is delayed by 0.03 seconds in a coroutine.
		Panel_chooseMap.SetActive(true);
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		StartCoroutine(handle_hide_achieve_list());
	
	// These run at once, before the delayed hide.
	ChooseMap02.is_showing_2rd_screen = false;
	ChooseMap02.enable_input_name();
	}
	
	IEnumerator handle_hide_achieve_list() {
		yield return new WaitForSeconds(0.03f);
		// Deactivates this object and its children; the coroutine is already at its end, so
		// stopping it here loses nothing.
		gameObject.SetActiveRecursively(false);
	}
	
		/// <summary>
		/// Recomputes the flags before drawing the signs, so the signs reflect totalALL_net at the
		/// moment this is called.
		/// </summary>
		public void contrl_show_on_enter() {
		decide___reached_or_unreached();
		contrl_show_sign();
	}
	
	
	private void contrl_show_sign() {
		
		for(int i=0; i<reached_or_unreached.Length; i++) {
			if(reached_or_unreached[i]) {
				sign_YES_reached[i].SetActive(true);
				sign_NO_unreached[i].SetActive(false);
			} else {
				sign_YES_reached[i].SetActive(false);
				sign_NO_unreached[i].SetActive(true);				
			}
		}		
	}
	
	
	/// <summary>
	/// Each slot becomes true only when its totalALL_net field equals exactly 1; 0, 2 or any other
	/// value leaves it unreached.
	/// </summary>
	private void decide___reached_or_unreached() {
		
		for(int i=0; i<reached_or_unreached.Length; i++) {
			// Clears every slot first, so if the array is longer than 31, entries past index 30
			// stay false.
			reached_or_unreached[i] = false;					/// Init	
			
		}
		///第一次进入游戏
		if(totalALL_net.new_comer == 1) {
			reached_or_unreached[0] = true;
		} else {
			reached_or_unreached[0] = false;
		}
		
		///第一名
		if(totalALL_net.first_get_first == 1) {
			reached_or_unreached[1] = true;
		} else {
			reached_or_unreached[1] = false;
		}
		
		///男人中的男人
		if(totalALL_net.man_of_man == 1) {
			reached_or_unreached[2] = true;
		} else {
			reached_or_unreached[2] = false;
		}
		
		///重排江湖
		if(totalALL_net.reposition == 1) {
			reached_or_unreached[3] = true;
		} else {
			reached_or_unreached[3] = false;
		}
		
		///风驰电擎
		if(totalALL_net.velocity == 1) {
			reached_or_unreached[4] = true;
		} else {
			reached_or_unreached[4] = false;
		}
		
		///王牌赛车袍哥
		if(totalALL_net.first == 1) {
			reached_or_unreached[5] = true;
		} else {
			reached_or_unreached[5] = false;
		}
		
		///首席撒野二哥
		if(totalALL_net.second == 1) {
			reached_or_unreached[6] = true;
		} else {
			reached_or_unreached[6] = false;
		}
		
		///孤家寡人三哥
		if(totalALL_net.third == 1) {
			reached_or_unreached[7] = true;
		} else {
			reached_or_unreached[7] = false;
		}
		
		///终极四哥
		if(totalALL_net.last == 1) {
			reached_or_unreached[8] = true;
		} else {
			reached_or_unreached[8] = false;
		}
		
		///得见世面
		if(totalALL_net.knife_cow == 1) {
			reached_or_unreached[9] = true;
		} else {
			reached_or_unreached[9] = false;
		}
		
		///小试牛刀
		if(totalALL_net.modify_er == 1) {
			reached_or_unreached[10] = true;
		} else {
			reached_or_unreached[10] = false;
		}
		
		///造极之摩托
		if(totalALL_net.land_Owner_big == 1) {
			reached_or_unreached[11] = true;
		} else {
			reached_or_unreached[11] = false;
		}
		
		///苦练基本功
		if(totalALL_net.new_car == 1) {
			reached_or_unreached[12] = true;
		} else {
			reached_or_unreached[12] = false;
		}
		
		///科技让生活更美
		if(totalALL_net.time_forward == 1) {
			reached_or_unreached[13] = true;
		} else {
			reached_or_unreached[13] = false;
		}
		
		///早早
		if(totalALL_net.velocity_forward == 1) {
			reached_or_unreached[14] = true;
		} else {
			reached_or_unreached[14] = false;
		}
		
		///时间穿梭机
		if(totalALL_net.cross_time == 1) {
			reached_or_unreached[15] = true;
		} else {
			reached_or_unreached[15] = false;
		}
		
		///小骥夫
		if(totalALL_net.fute_friend == 1) {
			reached_or_unreached[16] = true;
		} else {
			reached_or_unreached[16] = false;
		}
		
		///小小富豪
		if(totalALL_net.rich_boy == 1) {
			reached_or_unreached[17] = true;
		} else {
			reached_or_unreached[17] = false;
		}
		
		///开发商
		if(totalALL_net.landOwener == 1) {
			reached_or_unreached[18] = true;
		} else {
			reached_or_unreached[18] = false;
		}
		
		///新黑帮
		if(totalALL_net.new_trip == 1) {
			reached_or_unreached[19] = true;
		} else {
			reached_or_unreached[19] = false;
		}
		
		///吃口老板饭
		if(totalALL_net.trip_all_place == 1) {
			reached_or_unreached[20] = true;
		} else {
			reached_or_unreached[20] = false;
		}
		
		if(totalALL_net.respect_king == 1) {
			reached_or_unreached[21] = true;
		} else {
			reached_or_unreached[21] = false;
		}
		
		///长期霸占第二
		if(totalALL_net.always_second == 1) {
			reached_or_unreached[22] = true;
		} else {
			reached_or_unreached[22] = false;
		}
		
		///中国好司机
		if(totalALL_net.car_god == 1) {
			reached_or_unreached[23] = true;
		} else {
			reached_or_unreached[23] = false;
		}
		
		///女生最爱
		if(totalALL_net.xiaoqiang == 1) {
			reached_or_unreached[24] = true;
		} else {
			reached_or_unreached[24] = false;
		}
		
		///关于我们
		if(totalALL_net.about_Us == 1) {
			reached_or_unreached[25] = true;
		} else {
			reached_or_unreached[25] = false;
		}
		
		///so.lovely
		if(totalALL_net.darling == 1) {
			reached_or_unreached[26] = true;
		} else {
			reached_or_unreached[26] = false;
		}
		
		///漠北占士
		if(totalALL_net.top3 == 1) {
			reached_or_unreached[27] = true;
		} else {
			reached_or_unreached[27] = false;
		}
		
		///沙漠猛虎
		if(totalALL_net.top10 == 1) {
			reached_or_unreached[28] = true;
		} else {
			reached_or_unreached[28] = false;
		}
		
		///南拳高手
		if(totalALL_net.top30 == 1) {
			reached_or_unreached[29] = true;
		} else {
			reached_or_unreached[29] = false;
		}
		
		// Index 30 is the last slot at the default length of 31; a shorter array throws
		// IndexOutOfRangeException here or earlier.
		if(totalALL_net.challege_yourself == 1) {
			reached_or_unreached[30] = true;
		} else {
			reached_or_unreached[30] = false;
		}
			
	}
	
}
