/*
 * Hides a chosen group of objects and their children by type. Type 2 hides the second group, types
 * 3 and 4 change nothing, and type 1 or any other value hides the first group.
 */
using UnityEngine;

public class contrl_show_things : MonoBehaviour {

	public GameObject[] no_need_show_obj_of_type_01;
	public GameObject[] no_need_show_obj_of_type_02;

	
	
	void Start () {
	
	}
	
	
	void Update () {
	
	}
	
	/// <summary>
	/// This only deactivates objects. Nothing here reactivates them, so a hidden group stays
	/// hidden.
	/// </summary>
	public void control_show_things(int type)
	{
		
		switch(type)
		{
		case 1:
			
		for(int i=0;i<no_need_show_obj_of_type_01.Length;i++)
		{
			no_need_show_obj_of_type_01[i].SetActiveRecursively(false);
		}
		break;
		
		case 2:
		
		for(int i=0;i<no_need_show_obj_of_type_02.Length;i++)
		{
			no_need_show_obj_of_type_02[i].SetActiveRecursively(false);
		}		
		break;
		
		case 3:
		break;
		
		case 4:
		break;
		
		default:
			
			for(int i=0;i<no_need_show_obj_of_type_01.Length;i++)
			{
				no_need_show_obj_of_type_01[i].SetActiveRecursively(false);
			}		
	
		break;
		}
	}

}
