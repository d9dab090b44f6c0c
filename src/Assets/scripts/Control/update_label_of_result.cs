/*
 * Rebuilds the result message every frame from two counters, so a call to
 * assign_sliver_count__value shows on the next frame. A silver count of zero blanks the label.
 */
using UnityEngine;


public class update_label_of_result : MonoBehaviour
{
	public   UILabel ui_label;
	public int sliver_count =  199;
	public int gold_count   =  20;
	


	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		if(sliver_count == 0)
		{
			ui_label.text = "";
		}else
		{
			ui_label.text = "恭喜您" +  "," + "本局获得了" + sliver_count + "银币, " + "兑换成了" + gold_count + "金币.";
		}
	}

	public void assign_sliver_count__value(int sliver_Count, int gold_Count)
	{
		sliver_count = sliver_Count;
		gold_count   = gold_Count;
	}
}
