/*
 * Slides an object along its own x axis at move_speed units per second. Once it passes
 * transform_end, it snaps back to transform_begin's world position, looping for as long as it is
 * active.
 */
using UnityEngine;

public class auto_move_arrow : MonoBehaviour
{
	public Transform transform_begin;
	public Transform transform_end;

	public float move_speed = 1.0f;
	public int move_type    = 1;
	



	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Translate(Vector3.right * Time.deltaTime * move_speed, Space.Self);
		check_move_limit();
	}


	public void check_move_limit()
	{
		// move_type picks the axis and side: 1 is past a larger x, 2 below y, 3 below x and 4
		// above y. All four compare local coordinates, and any other type never resets.
		switch(move_type)
		{
			case 1: if(transform.localPosition.x > transform_end.localPosition.x)   {gameObject.transform.position = transform_begin.position;}break;
			case 2: if(transform.localPosition.y < transform_end.localPosition.y)   {gameObject.transform.position = transform_begin.position;}break;
			case 3: if(transform.localPosition.x < transform_end.localPosition.x)   {gameObject.transform.position = transform_begin.position;}break;
			case 4: if(transform.localPosition.y > transform_end.localPosition.y)   {gameObject.transform.position = transform_begin.position;}break;
			default:break;
		}
	}


}
