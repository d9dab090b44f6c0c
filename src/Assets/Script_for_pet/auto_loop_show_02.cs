/*
 * Runs the same real-time flip-book as auto_loop_show, but swaps the mainTexture of one UITexture
 * through texture_for_show entries 1 to 8.
 */
using UnityEngine;

public class auto_loop_show_02 : MonoBehaviour {

	private float last_timepoint;
	public UITexture ui_texture;
	
	public float time_interval=0.1f;
	
	private int Current_index=1;
	
	public Texture[]  texture_for_show=new Texture[8];
	
	void Start () {
	
	    last_timepoint=Time.realtimeSinceStartup;
		ui_texture=gameObject.GetComponent<UITexture>();
		show_current_index(1);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	    float time_nowPoint=Time.realtimeSinceStartup;
		if(time_nowPoint>last_timepoint+time_interval){
		    last_timepoint=time_nowPoint;
		    show_current_index(Current_index++);
			if(Current_index>8){
			    Current_index=1;
			}
		}
	
	
	}
	
	
	private void show_current_index(int current_index){
	    
		// Turns the 1-based number into an array slot: 1 reads element 0 and 8 reads element 7, so
		// the array needs at least 8 entries.
		ui_texture.mainTexture=texture_for_show[current_index-1];
	
	}
	
	
}
