/*
 * Plays a flip-book that shows one GameObject of show_sprite at a time, stepping through numbers 1
 * to 8 every time_interval seconds. It measures real time, so it keeps running while
 * Time.timeScale is 0.
 */
using UnityEngine;

public class auto_loop_show : MonoBehaviour {

	private float last_timepoint;
	public float time_interval=0.1f;
	
	private int Current_index=1;
	
	public GameObject[]  show_sprite=new GameObject[8];
	
	void Start () {
	
	    last_timepoint=Time.realtimeSinceStartup;
		// Number 0 matches no slot, so every sprite starts hidden until the first tick.
		show_current_index_02(0);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	    float time_nowPoint=Time.realtimeSinceStartup;
		if(time_nowPoint>last_timepoint+time_interval){
		    last_timepoint=time_nowPoint;
		    // Shows the value before the increment: after 8 is shown the counter reaches 9 and
		    // wraps to 1.
		    show_current_index_02(Current_index++);
			if(Current_index>8){
			    Current_index=1;
			}
		}
	
	
	}
	
	
	
	private void  show_current_index(int current_index){
	
	    for(int i=0;i<show_sprite.Length;i++){
		    show_sprite[i].SetActive(false);
		}
		
		
		
		
		for(int j=0;j<show_sprite.Length;j++){
		   
		   if(current_index==j+1){
		       
		       show_sprite[j].SetActive(true);
			   
			   break;
		   }
		
		
		}
		
	
	
	}
	
	
	
	
	
	private void  show_current_index_02(int current_index){
	
	    for(int i=0;i<show_sprite.Length;i++){
		   
		    if(current_index==i+1){
		    	show_sprite[i].SetActive(true);
		    }else{
		        show_sprite[i].SetActive(false);
		    }
		   
	    }
		
	}
	
	
	
	
	
}
