/*
 * Blinks a last-lap tip by toggling its x scale between 0 and 1.5 every time_interval real
 * seconds, then hides it after six toggles. contrl_show_on_enter must start each showing so that
 * the timer and count are reset.
 */
using UnityEngine;

public class contrl_lastLap_tip : MonoBehaviour {

	private float last_timepoint;
	public float time_interval = 0.5f;
	
	
	private bool is_change_Scale;
	private int show_count;

	void Start () {
	}
	
	void Update () {
		
		float this_timepoint = Time.realtimeSinceStartup;
		if(this_timepoint > last_timepoint + time_interval)
		{
			last_timepoint = this_timepoint;	
			show_count++;	
			is_change_Scale = !is_change_Scale;
			auto_toggle(is_change_Scale);
			
			// The toggles alternate 0, 1.5, 0, 1.5, 0, 1.5, so the tip ends at full scale when it
			// hides, about 3 s after entry at 0.5 s.
			if(show_count >= 6)
			{
				this.gameObject.SetActive(false);
			}
		}
	
	}
	
	void auto_toggle(bool is_change_scale)
	{
		if(!is_change_scale)//这是一个放大的趋势
		{
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		}
		else
		{
			transform.localScale = new Vector3(0f, 1.5f, 1.5f);
		}
	}
	
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActive(true);
		transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		last_timepoint = Time.realtimeSinceStartup;
		is_change_Scale = false;
		show_count = 0;
	}
	
}
