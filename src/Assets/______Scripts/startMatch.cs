/*
 * Runs the pre-race countdown of 3, 2, 1 and start. Each tick is timed in real seconds and shows
 * one number object, tweens its scale, plays its clip at the NGUI camera and hides the previous
 * number. At index 1 it enables the start-boost prompt, at 0 it starts the game timer and resets
 * the money triggers, and at -1 it may trigger the local car's start boost and deactivate itself.
 * Both assign_ methods must run before the ticks that use them.
 */
using UnityEngine;

public class startMatch : MonoBehaviour {

	//==================================some useful Audio
	public AudioClip audio_nb3;
	public AudioClip audio_nb2;
	public AudioClip audio_nb1;
	public AudioClip audio_start;
	
	
	//这里主要是为了控制音效的接收位置
	public Transform Camera_NGUI;

	private float last_timepoint;
	private float time_interval = 1.2f;
	/// <summary>
	/// This starts at 4, so the first tick, 1.2 s after Start or resetParameter, lowers it to 3 and
	/// shows the first number.
	/// </summary>
	public int currentShow_index =4;

	public GameObject startnb3;
	public GameObject startnb2;
	public GameObject startnb1;
	public GameObject start;
	
	//===============操控
	private Acceleration_net accel;
	private scene01_control_net scene01_Control_net;
	
	void Start () {
		startnb3.active = false;
		startnb2.active = false;
		startnb1.active = false;
		start.active = false;
		last_timepoint = Time.realtimeSinceStartup;	
		
	}
	
	public void resetParameter()
	{
		startnb3.active = false;
		startnb2.active = false;
		startnb1.active = false;
		start.active = false;
		
		// Scales go back to 1 because each step tweens toward the reference scale, and a rerun
		// would otherwise begin at the already tweened size.
		startnb3.transform.localScale = new Vector3(1f,1f,1f);
		startnb2.transform.localScale = new Vector3(1f,1f,1f);
		startnb1.transform.localScale = new Vector3(1f,1f,1f);
		start.transform.localScale = new Vector3(1f,1f,1f);
		
		last_timepoint = Time.realtimeSinceStartup;	
		time_interval = 1.2f;
		currentShow_index =4;
		
		this.gameObject.SetActive(true);//激活GameObject

	}
	
	
	void Update () {
		
		// Reactivating the object without resetParameter lets one more tick reach -2, which
		// matches no case, and after that Update returns at once.
		if(currentShow_index < -1)//为了避免连声调用
		{
			return;
		}
		
		float this_timepoint = Time.realtimeSinceStartup;
		// The ticks come every 1.2 s for 3, 2, 1 and 0, then after 0.8 s for -1, because action(0)
		// shortens the interval.
		if(this_timepoint > last_timepoint + time_interval)
		{
			last_timepoint = this_timepoint;	
			currentShow_index--;
			action(currentShow_index);
			
			
			
			if(currentShow_index == 1)//显示位于倒数第二位
			{
				Car_btn_contrl_net.is_can_show_start_danqi = true;
				Car_btn_contrl_net.check_show_start_danqi = true;
			}
			
			
			// This runs after action(-1) in the same call, so it still happens after deactivation.
			// It fires only while can_have_start_danqi is true, and clearing that flag stops a
			// repeat.
			if(currentShow_index == -1 && Car_btn_contrl_net.can_have_start_danqi)//正在加速
			{
				 Car_btn_contrl_net.can_have_start_danqi = false;
				
				accel.can__start_danqi_Accelerate = true;
				accel.open___start_dust();
				
			}
			
			
		}
			
	}
	
	void action(int currentShow_index)
	{
		switch(currentShow_index)
		{
		case 3:
			
			startnb3.active = true;
			startnb3.GetComponent<scale_contrl>().do_iTween_for_Action();
			AudioSource.PlayClipAtPoint(audio_nb3, Camera_NGUI.position);
			break;
		case 2:
			
			startnb3.active = false;
			startnb2.active = true;		
			startnb2.GetComponent<scale_contrl>().do_iTween_for_Action();
			AudioSource.PlayClipAtPoint(audio_nb2, Camera_NGUI.position);

			break;
		case 1:

			startnb2.active = false;
			startnb1.active = true;	
			startnb1.GetComponent<scale_contrl>().do_iTween_for_Action();
			AudioSource.PlayClipAtPoint(audio_nb1, Camera_NGUI.position);

			break;
		case 0:
			
			startnb1.active = false;
			start.active = true;	
			start.GetComponent<scale_contrl>().do_iTween_for_Action();
			
			time_interval = 0.8f;//赛车可以开始前行
			
			scene01_Control_net.canCount_gameTime000 = true;
			AudioSource.PlayClipAtPoint(audio_start, Camera_NGUI.position);

			
			//增加一个新功能，让所有的金币的判定区在倒计时的最后一刻都出现
			handle___money_trigger();
			
			break;
		case -1:
			start.active = false;
			time_interval = 1.5f;//赛车即将激活鼠标的灵敏度
			
			this.gameObject.SetActiveRecursively(false);
			break;
	
		}
	}
	
	void handle___money_trigger()
	{
		// Only active objects with this tag are found, and each one needs a gold_trigger
		// component.
		GameObject[] Arr_of_money_trigger = GameObject.FindGameObjectsWithTag("money_trigger");
			for(int i=0; i<Arr_of_money_trigger.Length;i++)
			{
				
				//遍历出来的关于money的挨个重置
				Arr_of_money_trigger[i].GetComponent<gold_trigger>().reset___do_once();
			
			
			}
		
	}
	
	
	public void assign_Acceleration_of_local_Car(GameObject Car)
	{
		accel = Car.GetComponent<Acceleration_net>();
	}
	
	public void assign_scene01_control_net(scene01_control_net Scene01_Control_net)//新增
	{
		scene01_Control_net = Scene01_Control_net;
	}

}
