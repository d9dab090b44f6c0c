/*
 * Shows at most thirteen sprite objects one after another in repeating rounds. Update checks real
 * time since startup and, once the gap has passed, starts a coroutine that moves through steps 1
 * to 14 with a wait of time_interval_for_sprite before each step. At each step show_current_sprite
 * hides every sprite and then shows only the one for that step. Start calls disable_Sprite so that
 * nothing is visible before the first step of the first round.
 */
using UnityEngine;
using System.Collections;

public class special_sprites : MonoBehaviour {
	
	/// <summary>
	/// Real-time point after which the next round may start. Each round pushes it past the end of
	/// that round.
	/// </summary>
	float last_timepoint = 0;
	public float time_interval_for_update_show = 0.3f;
	public float time_interval_for_sprite = 0.2f;
	
	public GameObject[] show_sprite = new GameObject[13];
	// Use this for initialization
	void Start () {
	
		last_timepoint = Time.realtimeSinceStartup;
		disable_Sprite();
	}
	
	// Update is called once per frame
	void Update () {
		
			float MyTime = Time.realtimeSinceStartup;
	
			if(MyTime > last_timepoint + time_interval_for_update_show){
			
					// With the defaults, a round started at t = 10 s sets this to 10 + 14 × 0.2 =
					// 12.8. The next round then starts once real time passes 12.8 + 0.3 = 13.1 s.
					last_timepoint = MyTime + 14 * time_interval_for_sprite;	//一轮14步, 播完这一轮再开始下一轮
					StartCoroutine(start_spceial_sprites());
			}
	
	}
	
	
	IEnumerator start_spceial_sprites(){
	
			// The index is one-based to match show_current_sprite, which shows show_sprite[index -
			// 1].
			int Current_Index = 1;
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);

			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
		
			yield return new WaitForSeconds(time_interval_for_sprite);
			show_current_sprite(Current_Index++);
	}
	
	
	/// <summary>
	/// Steps 1 to 13 show show_sprite[index - 1]. Step 14 is above 13, so every sprite stays hidden
	/// and the round ends blank. Every element of the array must be assigned, because the hiding
	/// loop calls SetActive on each one.
	/// </summary>
	void show_current_sprite(int current_index){
	
			for(int i=0; i < show_sprite.Length; i++){
			
				show_sprite[i].SetActive(false);
			}
		
		if(current_index > 13){
		
			return ;
		}
		
			for(int i=0; i<show_sprite.Length; i++ ){
			
				if(current_index == (i+1) ){
				
						show_sprite[i].SetActive(true);
						break;
				}
			}
	
	}
	
	
	/// <summary>
	/// Public so that other code can blank the whole set. A coroutine that is already running will
	/// show the next sprite again at its next step.
	/// </summary>
	public void disable_Sprite(){
	
		
		for(int i=0; i < show_sprite.Length; i++){
			
				show_sprite[i].SetActive(false);
		}
		
		
	}
	
	
}
