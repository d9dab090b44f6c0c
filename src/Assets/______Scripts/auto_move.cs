/*
 * Scrolls the object along its local right axis at move_speed units per second. Once
 * localPosition.x passes position_limit, it jumps back to position_from and loops.
 */
using UnityEngine;

public class auto_move : MonoBehaviour {

	public float move_speed = 0.5f;
	
	public float position_from = -205;
	public float position_limit = 225;


	void Start () {
	
	}
	
	void Update () {
		
		
		transform.Translate(Vector3.right * Time.deltaTime * move_speed);
		if(transform.localPosition.x > position_limit)
		{
			transform.localPosition = new Vector3(position_from,transform.localPosition.y,transform.localPosition.z);
		}
	
	}
	
}
