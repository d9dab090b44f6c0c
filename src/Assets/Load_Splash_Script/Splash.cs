/*
 * Runs a tap-through splash: each left click shows the next of ten pictures with a continue
 * prompt, and the click after the tenth hides them, shows a loading object and starts loading the
 * next scene asynchronously. Wheel objects get their auto_rotate component enabled once loading
 * begins, or every frame when DownLoadAndCheckObb.isSmallPackage is set.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	public GameObject[] Wheels;

	bool isLoad;

	public GameObject[] splash_pics=new GameObject[10];
	/// <summary>
	/// Steps 1 to 10 map to picture indexes 0 to 9; step 11 is the click that starts loading.
	/// </summary>
	public int current_step=1;
	public GameObject touchScreen_continue;

	public GameObject loading;

	AsyncOperation loadAO;

	public GameObject splash_pics___continue;
	// Use this for initialization
	void Start () {
		for (int i=0; i<splash_pics.Length; i++) {
			splash_pics[i].SetActive(false);
		}

		splash_pics___continue.SetActive (false);

		if(DownLoadAndCheckObb.isSmallPackage){
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (DownLoadAndCheckObb.isSmallPackage) {

			foreach (GameObject wheel in Wheels) {
					wheel.GetComponent<auto_rotate>().enabled=true;
			}

			if(Input.GetMouseButtonDown(0)&&!isLoad){
				if(current_step<=10){
					
					handle___current_step(current_step);
					current_step++;
				}else{
					handle_step____last();
				}
			}
		} else {
			if(Input.GetMouseButtonDown(0)&&!isLoad){
				if(current_step<=10){
					
					handle___current_step(current_step);
					current_step++;
				}else{
					handle_step____last();
				}
			}
		}
	}

	void handle_step____last(){


		handle_all___splash_pics ();

		// Blocks every later click in Update, so the scene load is requested only once.
		isLoad = true;
		Destroy (touchScreen_continue);
		loading.SetActive (true);
				loadAO = Application.LoadLevelAsync ("chooseMap__03_yes_commit");

				foreach (GameObject wheel in Wheels) {
					wheel.GetComponent<auto_rotate>().enabled=true;
				}


	}



	void handle___current_step(int Current_Step){

		for (int i=0; i<splash_pics.Length; i++) {
			splash_pics[i].SetActive(false);
		}

		splash_pics [Current_Step - 1].SetActive (true);
		splash_pics___continue.SetActive (true);

	}

	void handle_all___splash_pics(){

		for (int i=0; i<splash_pics.Length; i++) {
			splash_pics[i].SetActive(false);
		}

		splash_pics___continue.SetActive (false);


	}


}
