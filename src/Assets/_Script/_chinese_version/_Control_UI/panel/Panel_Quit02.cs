/*
 * Quit confirmation for the login screens: confirm quits, and return reopens the login panel
 * (current_ST 1) or the registration panel (2), as set by the panel that opened it.
 */
using UnityEngine;

public class Panel_Quit02 : MonoBehaviour {
	public GameObject Panel_login_01;
	public GameObject Panel_login_register_01;
	public static int current_ST = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void btn_return(){
		this.gameObject.SetActive(false);
		switch(current_ST){
		case 1:
			Panel_login_01.SetActive(true);
			break;
		case 2:
			Panel_login_register_01.SetActive(true);
			break;
		}
	}
	private void btn_sure(){
		Application.Quit();
	}
}
