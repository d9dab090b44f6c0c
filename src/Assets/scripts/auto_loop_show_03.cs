/*
 * Every time_interval_for_update_show seconds of real time, this plays a short frame animation on
 * the object's UITexture. Update measures real time since startup, which ignores Time.timeScale,
 * and starts a coroutine for each run. The coroutine enables the texture, swaps in the frames of
 * texture_for_show one by one with a fixed delay, then hides the texture again.
 */
using UnityEngine;
using System.Collections;

public class auto_loop_show_03 : MonoBehaviour {
				
	/// <summary>
	/// This holds the real-time start of the last run. The first run therefore begins one full
	/// interval after Start.
	/// </summary>
	private float last_timepoint;
		
	public UITexture ui_texture;
	
	
	public float time_interval_for_update_show = 4.0f;	
	public float time_interval_for_sprite = 0.1f;
	
	public Texture[] texture_for_show = new Texture[13];
	
		// Use this for initialization
	void Start () {
		last_timepoint = Time.realtimeSinceStartup;
		// The component found here replaces any UITexture assigned in the inspector.
		ui_texture = gameObject.GetComponent<UITexture>();
		
		
		// Hidden until the first run, so nothing shows during the opening interval.
		disable_Sprite();

		
	}
	
	// Update is called once per frame
	void Update () {	
		float temp_current_time = Time.realtimeSinceStartup;
		
		if(temp_current_time > last_timepoint + time_interval_for_update_show) {
			last_timepoint = temp_current_time;
			StartCoroutine( start_spceial_sprites() );
		}
	}
	
	
	/// <summary>
	/// Shows are 1 to 14, each after a time_interval_for_sprite wait. Indexes 1 to 13 show frames 0
	/// to 12, and index 14 passes the &gt; 13 test and disables the texture. With the default 0.1
	/// s, one run lasts about 1.4 s.
	/// </summary>
	IEnumerator start_spceial_sprites() {
		
		ui_texture.enabled = true;
		
		int Current_Index = 1;
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		yield return new WaitForSeconds( time_interval_for_sprite );
		show_current_sprite(Current_Index++);
		
		
	}
	
	
	/// <summary>
	/// The index is 1-based against texture_for_show, and any index above 13 ends the run by hiding
	/// the texture.
	/// </summary>
	private void show_current_sprite( int current_index) {
		
		if(current_index > 13) {
			ui_texture.enabled = false;
			return;
		}
		ui_texture.mainTexture = texture_for_show[current_index-1];
	}
	
	
	
	public void disable_Sprite() {
		ui_texture.enabled = false;
	}
}
