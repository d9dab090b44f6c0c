using UnityEngine;


/// <summary>
/// The default -99 lies outside the room ID range, which starts at 0.
/// </summary>
public class PlayerInfo : MonoBehaviour
{

	//玩家所在room中的ID，从0开始
	public int player_id_in_room = -99;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
