/*
 * Shows a help panel of four pages that wrap around when paged. The static show_state chooses both
 * the backdrop and the return target. States 1 and 2 show the backdrop and return to the login or
 * register panel, and any other state hides the backdrop and gives control back to chooseMap02.
 */
using UnityEngine;

public class Panel_help : MonoBehaviour {

	public static int show_state = 1;
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;

	public GameObject Panel_chooseMap;
	private chooseMap02 ChooseMap02;
	public GameObject total_back_pic____new;
	
	
	public GameObject[] help_page = new GameObject[4];
	
	/// <summary>
	/// This is 1-based and is not reset when the panel reopens, so the help opens on the page last
	/// viewed.
	/// </summary>
	private int current_page=1;
	

	void Start () {
		ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
	}
	
	void Update () {
	
	}
	
	
	void btn_return()
	{
		//提到起始处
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
		case 999:
			handle_for_old_version();
		break;
		default:
			handle_for_old_version();
		break;
		}
		
		
	}
	
	/// <summary>
	/// Resets the scroll view depth and clears the second-screen flag before enabling name input,
	/// so the map chooser takes input again.
	/// </summary>
	void handle_for_old_version()
	{
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		this.gameObject.SetActiveRecursively(false);
		
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
	}
	

	
	void btn_next_page()
	{
		current_page++;
		
		// The wrap is fixed at 4 whatever help_page.Length is, so moving forward from page 4 goes
		// back to page 1.
		if(current_page > 4)
		{
			current_page = 1;
		}
		
		check_show_current_page();
		
	}
	void btn_last_page()
	{
		current_page--;
		
		if(current_page < 1)
		{
			current_page = 4;
		}
		
		check_show_current_page();
		
		
		
	}
	
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActiveRecursively(true);
		check_show_current_page();
		
		switch(show_state)
		{
		case 1:
			total_back_pic____new.SetActive(true);
		break;
		case 2:
			total_back_pic____new.SetActive(true);
		break;
		case 999:
			total_back_pic____new.SetActive(false);
		break;
		default:
			total_back_pic____new.SetActive(false);
		break;
		}
	}
	
	void check_show_current_page()
	{
		// Activates only help_page[current_page - 1] and deactivates every other entry, so page 2
		// shows index 1.
		for(int i=0;i<help_page.Length;i++)
		{
			if(current_page - 1 == i)
			{
				help_page[i].SetActive(true);
			}
			else
			{
				help_page[i].SetActive(false);
			}
		}	
		
	}
	
	
}
