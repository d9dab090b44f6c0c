/*
 * Pause menu: each button hides it and then either opens the quit-ask, restart-ask or setup panel,
 * or resumes the race.
 */
using UnityEngine;

public class pause_game_contrl : MonoBehaviour {
	public GameObject Panel_gameBtn;
	private Car_btn_contrl_net Car_btn_contrl_Net;
	public GameObject Panel_quitGameRace_Ask;
	public GameObject Panel_setup;
	public GameObject Panel_reStartGameRace_Ask;
	public GameObject totalALL_net_obj;
	private totalALL_net totalAll_Net;
	
	void Start () {
		Car_btn_contrl_Net = Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
		totalAll_Net = totalALL_net_obj.GetComponent<totalALL_net>();
	}
	
	void Update () {
	}
	void btn_quit(){
		this.gameObject.SetActive(false);
		Panel_quitGameRace_Ask.SetActiveRecursively(true);
	}
	
	void btn_setup(){
		this.gameObject.SetActive(false);
		// Panel_setup is not activated here; only its contrl_show_on_enter is called.
		Panel_setup.GetComponent<Panel_setup>().contrl_show_on_enter();
	}
	
	void btn_replay(){
		this.gameObject.SetActive(false);
		Panel_reStartGameRace_Ask.SetActiveRecursively(true);
	}
	
	void btn_return_to_game(){
		this.gameObject.SetActive(false);
		Panel_gameBtn.SetActive(true);
		// Cars are unfrozen only after the state is back at 5, and the tutorial panel is shown
		// again when has_finish_tutorial is 0.
		totalALL_net.state_Value = 5;
		Car_btn_contrl_Net.unfreeze_All_cars_on_back_to_Game();
		if(totalALL_net.has_finish_tutorial == 0){
			totalAll_Net.Panel_tutorial.SetActive(true);
		}
	}
}
