/*
 * Watches a trigger for the tracked car and logs that car's current waypoint the first time it
 * enters. Helpers remove progress objects found by numbered tags, and a coroutine spawns two more
 * AI cars after fixed delays.
 */
using UnityEngine;
using System.Collections;

public class AI_add_contrl : MonoBehaviour {

	scene01_control_net scene01_ctrl;
	public GameObject car_in_Progress_01;
	bool do_once;

	public GameObject the_1st_car;
	public GameObject the_2nd_car;

	public int boxCollider_trigger_index=1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		// Matching on the root transform lets a collider on any of the car's child parts count;
		// do_once limits this to a single log.
		if (other.transform.root == car_in_Progress_01.transform && !do_once) {
			do_once=true;
			int current_waypoint = car_in_Progress_01.GetComponent<AIDriverController>().currentWaypoint;
			print ("current_waypoint == " + current_waypoint);
		}
	}



	void delete_foregoing(int current_index){
		if (current_index <= 1) {
			return;
		}

		// Deletes every index below current_index, so 5 removes tags 01 to 04.
		for (int i=1; i<current_index; i++) {
			delete_progress_at_index(i);
		}
	}

	public void delete_all(){
		for (int i=1; i<12; i++) {
			delete_progress_at_index(i);
		}
	}

	void delete_progress_01(){
		GameObject[] _del = GameObject.FindGameObjectsWithTag("Progress_01_car");
		for (int i=0; i<_del.Length; i++) {
			Destroy(_del[i]);
		}
	}


	void delete_progress_at_index(int index){
		if (index <= 9) {
			// Single digits are zero-padded, so 3 looks up "Progress_03_car" and 11 looks up
			// "Progress_11_car".
			GameObject[] _del = GameObject.FindGameObjectsWithTag("Progress_0"+index+"_car");
			if(_del != null){
				for (int i=0; i<_del.Length; i++) {
					Destroy(_del[i]);
				}
			}
		}

		if (index >= 10) {
			GameObject[] _del = GameObject.FindGameObjectsWithTag("Progress_"+index+"_car");
			if(_del != null){
				for (int i=0; i<_del.Length; i++) {
					Destroy(_del[i]);
				}
			}
		}
	}



	/// <summary>
	/// Spawns the first car 2.8 s after the coroutine starts and the second 5.6 s after it starts.
	/// </summary>
	IEnumerator create_add_ai_car(){
		yield return new WaitForSeconds (0.3f);


		yield return new WaitForSeconds (2.5f);
		if (the_1st_car != null) {
			Instantiate(the_1st_car);
		}

		yield return new WaitForSeconds (2.8f);
		if (the_2nd_car != null) {
			Instantiate(the_2nd_car);
		}


	}




}
