using UnityEngine;

public class totalALL_as_btn : MonoBehaviour 
{
	public GameObject total_danqi_show_obj;// 玩家头上大区的名字,可以被自动缩放。

	auto_scale auto_scale_of___danqi_show;// 玩家头上大区的名字,自动缩放
	// Use this for initialization
	void Start () 
	{
		auto_scale_of___danqi_show = total_danqi_show_obj.GetComponent<auto_scale>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	#region API
	public void btn_active_auto_scale_of___danqi_show()
	{
		auto_scale_of___danqi_show.can_auto_scale = true;
	}

	public void btn_reset_auto_scale_of___danqi_show()
	{
		auto_scale_of___danqi_show.reset();
	}
	#endregion
}
