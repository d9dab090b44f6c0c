/*
 * Tweens this object's scale with iTween to the local scale of an assigned reference transform,
 * taking either 1 s or a configurable time.
 */
using UnityEngine;

public class scale_contrl : MonoBehaviour {

	public Transform transform_for_reference;//这个transform需要从外部传入
	
	public float back_count_num_iTween_time = 0.8f;
	
	void Start () {
	
	}
	 
	void Update () {
	
	}
	
	public void do_iTween_for_Action()
	{
		iTween.ScaleTo(this.gameObject,transform_for_reference.localScale,1.0f);
	}
	
	public void do_iTween_for_back_count_Num()
	{
		iTween.ScaleTo(this.gameObject,transform_for_reference.localScale,back_count_num_iTween_time);
	}
}
