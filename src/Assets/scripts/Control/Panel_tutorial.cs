/*
 * Steps a tutorial through thirteen pages with a pointing arrow, driven by current_step, which
 * btn_next_step advances by one on each click. reset_all_parameters rewinds to step 1 and calls
 * contrl_show_on_enter, which shows only the first page and hides every arrow and the finish
 * button. Step 12 reveals the finish button. btn_on_finish_tutorial pays the reward, records
 * completion, leaves the race and reopens the map chooser. Step 13 instead restarts the race
 * through reStartGameRace_Ask.
 */
using UnityEngine;


public class Panel_tutorial : MonoBehaviour
{
	public GameObject Panel_reStartGameRace_Ask; private reStartGameRace_Ask reStart_GameRace_ask;
	public int click_camera_count = 0;
	public GameObject Btn_Next_step;
	public GameObject btn_finish;

	public GameObject Panel_chooseMap;
	public GameObject Panel_gameBtn;

	public GameObject[] arrow_of_direct = new GameObject[13];
	public GameObject[] label_page      = new GameObject[13];




	public int current_step = 1;

	// Use this for initialization
	void Start ()
	{
		reStart_GameRace_ask = Panel_reStartGameRace_Ask.GetComponent<reStartGameRace_Ask>();



	}
	
	// Update is called once per frame
	void Update ()
	{}



	/// <summary>
	/// For steps 2 to 11, case n hides page n-1, shows page n and moves the arrow from index n-2 to
	/// n-1. Steps 1, 2, 4, 5, 6, 7 and 12 also hide the next button, while steps 3 and 8 to 11
	/// leave it shown.
	/// </summary>
	void btn_next_step()
	{
		switch(current_step)
		{
			case 1:
					label_page[0].SetActive(false);
					label_page[1].SetActive(true);
					arrow_of_direct[0].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);

			break;

			case 2:
					label_page[1].SetActive(false);
					label_page[2].SetActive(true);
					arrow_of_direct[0].SetActive(false);
					arrow_of_direct[1].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);

			break;

			case 3:
					label_page[2].SetActive(false);
					label_page[3].SetActive(true);
					arrow_of_direct[1].SetActive(false);
					arrow_of_direct[2].SetActive(true);

			break;

			case 4:
					label_page[3].SetActive(false);
					label_page[4].SetActive(true);
					arrow_of_direct[2].SetActive(false);
					arrow_of_direct[3].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);

			break;

			case 5:
					label_page[4].SetActive(false);
					label_page[5].SetActive(true);
					arrow_of_direct[3].SetActive(false);
					arrow_of_direct[4].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);
					
					// Step 5 needs an object tagged carPlayer that carries NewDriving_net in the
					// scene.
					GameObject.FindWithTag("carPlayer").GetComponent<NewDriving_net>().make_danqi_full_for_game_tutorial();

			break;	


			case 6:
					label_page[5].SetActive(false);
					label_page[6].SetActive(true);
					arrow_of_direct[4].SetActive(false);
					arrow_of_direct[5].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);

			break;

			case 7:
					label_page[7].SetActive(true);
					label_page[6].SetActive(false);
					arrow_of_direct[5].SetActive(false);
					arrow_of_direct[6].SetActive(true);
					Btn_Next_step.SetActiveRecursively(false);

			break;


			case 8:
					label_page[7].SetActive(false);
					label_page[8].SetActive(true);
					arrow_of_direct[6].SetActive(false);
					arrow_of_direct[7].SetActive(true);

			break;

			case 9:
					label_page[8].SetActive(false);
					label_page[9].SetActive(true);
					arrow_of_direct[7].SetActive(false);
					arrow_of_direct[8].SetActive(true);

			break;

			case 10:
					label_page[9].SetActive(false);
					label_page[10].SetActive(true);
					arrow_of_direct[8].SetActive(false);
					arrow_of_direct[9].SetActive(true);

			break;


			case 11:
					label_page[10].SetActive(false);
					label_page[11].SetActive(true);
					arrow_of_direct[9].SetActive(false);
					arrow_of_direct[10].SetActive(true);

			break;
			
			case 12:
					label_page[11].SetActive(false);
					label_page[12].SetActive(true);
					arrow_of_direct[10].SetActive(false);
					// On the last page no arrow remains, and the finish button takes the place of
					// the next button.
					Btn_Next_step.SetActiveRecursively(false);
					btn_finish.SetActive(true);
			break;


			case 13:
					label_page[12].SetActive(false);

					// Step 13 restarts the race and closes the tutorial rather than finishing it.
					reStart_GameRace_ask.btn_yes_reStart_GameRace();





					gameObject.SetActive(false);

			break;
		}










		// Incremented after the switch, so a click past step 13 still counts up but matches no
		// case.
		current_step++;


	}


	public void btn_on_finish_tutorial() 
	{
		Panel_gameBtn.SetActive(false);
		
		//给钱
		totalALL_net.your_money += 100;
		// The reward is saved under the login-prefixed money key, but the completion flag below
		// uses one key shared by every login.
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money); //仍然是"your_money"

		totalALL_net.has_finish_tutorial = 1;//需要写入 PlayerPrefs
		PlayerPrefs.SetInt("has_finish_tutorial", 1);
		
		// Written out before the scene load further down starts.
		PlayerPrefs.Save();
		
		
		label_page[12].SetActive(false);
		gameObject.SetActive(false);


		GameObject.FindWithTag("Camera_NGUI").GetComponent<MotionBlur>().enabled = false;

		//退出
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
		
		Panel_chooseMap.SetActiveRecursively(true);
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter();
		// The map chooser is shown first, then an asynchronous load of the nullForSecne scene
		// begins.
		Application.LoadLevelAsync("nullForSecne");



	}
	
	public void contrl_show_on_enter()
	{
		for(int i = 0; i < label_page.Length; i++)
		{
			if(i == 0)
			{
				label_page[i].SetActive(true);
			}else
			{
				label_page[i].SetActive(false);
			}
		}
		
		for(int i = 0; i < arrow_of_direct.Length; i++)
		{
			arrow_of_direct[i].SetActive(false);
		}
		
		btn_finish.SetActive(false);

	}

	public void reset_all_parameters()
	{
		click_camera_count = 0;
		// Must be reset before contrl_show_on_enter so that the next click starts again at step 1.
		current_step = 1;

		gameObject.SetActiveRecursively(true);

		contrl_show_on_enter();
	}
    

}
