/*
 * Asks whether to leave the running race: yes tears the race down and returns to the map-choice
 * screen, no goes back to the pause panel.
 */
using UnityEngine;
using System.Collections;

public class quitGameRace_Ask : MonoBehaviour {
	public GameObject Panel_pause_game;
	//如果退出了。需要加载的界面...
	public GameObject Panel_chooseMap;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void btn_yes_quit_GameRace(){
		// Hiding is delayed by 0.03 s through a coroutine on this object, so the object must stay
		// active until it runs; the other steps happen at once.
		StartCoroutine(handle_hide_quitGameRace_Ask());
		GameObject.FindWithTag("Camera_NGUI").GetComponent<MotionBlur>().enabled = false;
		
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>().do_things_for_quit_GameRace();
		
		Panel_chooseMap.SetActiveRecursively(true);
		Panel_chooseMap.GetComponent<chooseMap02>().contrl_show_on_enter();
		
		Application.LoadLevelAsync("nullForSecne");
	}
	IEnumerator handle_hide_quitGameRace_Ask(){
		yield return new WaitForSeconds(0.03f);
		this.gameObject.SetActive(false);
	}
	void btn_no_quit_GameRace(){
		this.gameObject.SetActive(false);
		Panel_pause_game.SetActive(true);
	}
}
