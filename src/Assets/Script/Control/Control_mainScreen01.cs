using UnityEngine;

public class Control_mainScreen01 : MonoBehaviour 
{
	public GameObject[] things_active_on_leaveRoom;
	public GameObject Panel_Lobby_frame;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void en_Active_things_on_leaveRoom()
	{
		Panel_Lobby_frame.SetActiveRecursively(true);
		foreach(GameObject temp_Object in things_active_on_leaveRoom)
		{
			temp_Object.SetActiveRecursively(true);
		}
	}


}
