/*
 * Asks whether to restart the race: yes hides this panel, restores the game buttons, sets
 * state_Value to 5 and resets the scene, while no returns to the pause panel.
 */
using UnityEngine;

public class reStartGameRace_Ask : MonoBehaviour {
	public GameObject Panel_pause_game;
	public GameObject Panel_gameBtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void btn_yes_reStart_GameRace(){
		this.gameObject.SetActive(false);
		Panel_gameBtn.SetActive(true);
		totalALL_net.state_Value = 5;
		
		// has_finish_tutorial 1 uses the normal reset; any other value uses the tutorial reset.
		if(totalALL_net.has_finish_tutorial == 1){
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart();
		}else{
			GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().Reset_all_things_for_Restart_for_tutorial();
		}
	}
	
	void btn_no_reStart_GameRace(){
		this.gameObject.SetActive(false);
		Panel_pause_game.SetActive(true);
	}
}
