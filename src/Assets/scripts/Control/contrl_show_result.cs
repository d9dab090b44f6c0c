/*
 * Builds the end-of-race results screen: per-player outcomes are collected as records, and each
 * record is then written into the UI row that matches its finishing rank. Callers append records
 * with add_to_player_result_info_List, then pass a list (normally player_result_info_List) to
 * decide_show_result_from_Player_result_list, which activates and fills rows one to six.
 * show_basic_things separately turns on the shared panels, button and title. The row arrays and
 * income_label are shared by every rank case, so the Inspector wiring has to line up index for
 * index.
 */
using UnityEngine;
using System.Collections.Generic;

public class contrl_show_result : MonoBehaviour
{
	/// <summary>
	/// One finisher's result as it will be shown: its rank picks the row, and the other fields fill
	/// that row's labels.
	/// </summary>
	public class player_result_info
	{
		public int 	rank;
		public string 	player_name;
		/// <summary>
		/// A negative value marks a player who did not finish; the display code shows 未完成 instead
		/// of a time.
		/// </summary>
		public float 	player_time;
		public int 	income;
		public int 	player_type;		//玩家还是电脑： 玩家 1；电脑 0

		public player_result_info(int rank, string player_name, float player_time, int income, int player_type)
		{
			this.rank 		= rank;
			this.player_name 	= player_name;
			this.player_time 	= player_time;
			this.income	 	= income;
			this.player_type 	= player_type;
		}
	}


	/// <summary>
	/// One array per rank row. Index 0 must carry a UILabel for the rank, index 1 for the name and
	/// index 2 for the time. Every element is activated when that rank is shown, so the array needs
	/// at least three entries.
	/// </summary>
	public GameObject[] 	rank_01_player_show_things;
	public GameObject[]	rank_02_player_show_things;
	public GameObject[] 	rank_03_player_show_things;
	public GameObject[] 	rank_04_player_show_things;
	public GameObject[] 	rank_05_player_show_things;
	public GameObject[]	rank_06_player_show_things;
	
	public GameObject btn_to_lobby;
	/// <summary>
	/// Unlike the single objects above, these are switched on with SetActive, which changes only
	/// each object's own state and not its children's.
	/// </summary>
	public GameObject[] basic_things_as_parent_active;
	public GameObject basic_total_back;
	public GameObject total_info_back_Person_mode;
	public GameObject basic_total_title_label;
	
	/// <summary>
	/// Grows with each add call and is never cleared or de-duplicated here.
	/// </summary>
	public List<player_result_info> player_result_info_List = new List<player_result_info>();

	/// <summary>
	/// Indexed directly by rank, so only slots 1 to 6 are written and slot 0 is left unused.
	/// </summary>
	public GameObject[] income_label = new GameObject[7] ;


	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{}


	/// <summary>
	/// Appends without checking the rank range or duplicates. Nothing is displayed until a list
	/// containing the record is passed to the display method.
	/// </summary>
	public void add_to_player_result_info_List(int rank, string player_name, float player_time, int income, int player_type)
	{
		player_result_info one_player_info = new player_result_info(rank,  player_name,    player_time,  income,  player_type);
		player_result_info_List.Add(one_player_info);
	}

	/// <summary>
	/// The parameter has the same name as the field and hides it, so only the list passed in is
	/// read. Entries are processed in list order. A rank outside 1 to 6 matches no case and is
	/// skipped. If two entries share a rank, the later one overwrites the earlier one's labels.
	/// </summary>
	public void decide_show_result_from_Player_result_list(List<player_result_info> player_result_info_List)
	{
		int count = player_result_info_List.Count;
		string time_from_float = "";
		for(int i = 0; i < count; i++)
		{
			switch(player_result_info_List[i].rank)
			{
				case 1:

						for(int k = 0; k < rank_01_player_show_things.Length; k++)
						{
							rank_01_player_show_things[k].SetActiveRecursively(true);
						}




						rank_01_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_01_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						// The time is formatted before its sign is checked. For a negative time
						// the formatted string is discarded and 未完成 is shown instead.
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);

						if(player_result_info_List[i].player_time < 0)
						{
								rank_01_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_01_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}


						// The label gets a literal "+" before the number, so an income of 50 shows
						// as "+50".
						income_label[1].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;


				break;

				// Rows 2 to 6 repeat the rank-1 steps and differ only in which row array and which
				// income_label index they use.
				case 2:
						for(int k = 0; k < rank_02_player_show_things.Length; k++)
						{
							rank_02_player_show_things[k].SetActiveRecursively(true);
						}

						rank_02_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_02_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);


						if(player_result_info_List[i].player_time < 0)
						{
								rank_02_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_02_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}

				
						income_label[2].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;
				break;

				case 3:

						for(int k = 0; k < rank_03_player_show_things.Length; k++)
						{
							rank_03_player_show_things[k].SetActiveRecursively(true);
						}


						rank_03_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_03_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);

						if(player_result_info_List[i].player_time < 0)
						{
								rank_03_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_03_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}


						income_label[3].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;
				break;

				case 4:
					for(int k = 0; k < rank_04_player_show_things.Length; k++)
					{
						rank_04_player_show_things[k].SetActiveRecursively(true);
					}

						rank_04_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_04_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);

						if(player_result_info_List[i].player_time < 0)
						{
								rank_04_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_04_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}


						income_label[4].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;
				break;

				case 5:
						for(int k = 0; k < rank_05_player_show_things.Length; k++)
						{
							rank_05_player_show_things[k].SetActiveRecursively(true);
						}

						rank_05_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_05_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);

						if(player_result_info_List[i].player_time < 0)
						{
								rank_05_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_05_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}



						income_label[5].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;
				break;

				case 6:
						for(int k = 0; k < rank_06_player_show_things.Length; k++)
						{
							rank_06_player_show_things[k].SetActiveRecursively(true);
						}

						rank_06_player_show_things[0].GetComponent<UILabel>().text = "" + player_result_info_List[i].rank;
						rank_06_player_show_things[1].GetComponent<UILabel>().text = "" + player_result_info_List[i].player_name;
						time_from_float		   = tool_type01.GameTime_from_float_to_string_02(player_result_info_List[i].player_time);

						if(player_result_info_List[i].player_time < 0)
						{
								rank_06_player_show_things[2].GetComponent<UILabel>().text = "未完成";
						}else
						{
								rank_06_player_show_things[2].GetComponent<UILabel>().text = "" + time_from_float;
						}


						income_label[6].GetComponent<UILabel>().text = "+" + player_result_info_List[i].income;
				break;
			}
		}

	}

	/// <summary>
	/// SetActiveRecursively activates each of these four objects together with all of its children.
	/// This method does not touch the rank rows, so it and the result-filling method each have to
	/// be called to show the full screen.
	/// </summary>
	public void show_basic_things()
	{
		btn_to_lobby		.SetActiveRecursively(true);
		basic_total_back	.SetActiveRecursively(true);
		total_info_back_Person_mode.SetActiveRecursively(true);
		basic_total_title_label	.SetActiveRecursively(true);

		for(int i = 0; i < basic_things_as_parent_active.Length; i++)
		{
			basic_things_as_parent_active[i].SetActive(true);
		}

	}
	
    

}
