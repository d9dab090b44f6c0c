/*
 * Randomly turns a pickup about its vertical axis when it starts, then counts it once when the
 * player car touches it. On entry by any collider whose root object is the car held by
 * scene01_control_net, it hides itself, adds one to sliver_count, plays the pickup sound and sets
 * do_once. reset___do_once clears that flag so the pickup can count again after it is reactivated.
 */
using UnityEngine;

public class gold_trigger : MonoBehaviour {

    private scene01_control_net scene01_ctrl;

    private bool do_once;


	// Use this for initialization
	void Start () {

        scene01_ctrl = GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control_net>();

        // Random.Range with int arguments excludes the upper bound, so ra_angle is 0 to 5 and one
        // case always matches; for example, 3 sets the yaw to 90 and keeps x and z.
        int ra_angle = Random.Range(0,6); // 有種 -> (角度)  0, 30, 60, 90, 120, 150

        switch(ra_angle)	
        {
        case 0 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 0 , transform.eulerAngles.z);
            break;
        case 1 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 30 , transform.eulerAngles.z);
            break;
        case 2 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 60 , transform.eulerAngles.z);
            break;
        case 3 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 90 , transform.eulerAngles.z);
            break;
        case 4 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 120 , transform.eulerAngles.z);
            break;
        case 5 :
            transform.eulerAngles = new Vector3( transform.eulerAngles.x, 150 , transform.eulerAngles.z);
            break;
        }
	
	}
	


	void Update () {
	
	
	}





    void OnTriggerEnter(Collider other)
    {

        // Pickups are ignored until the scene control has a player car assigned.
        if (scene01_ctrl.Player_car == null)
        {
            return;
        }

        if(do_once == true)
        {
            return;
        }


        // Comparing root objects lets any child collider of the car trigger the pickup.
        if (other.transform.root.gameObject == scene01_ctrl.Player_car)
        {
            // 金塊 
            gameObject.SetActive(false);
            
            
            // 增加 -
            scene01_ctrl.sliver_count++ ;

            // 音效大-
            GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().play_audio_gold_money___Trigger();

            
            // Blocks a second count while the flag stays set, until reset___do_once clears it.
            do_once = true;
        }
    }


    // 子
    public void reset___do_once()
    {
       do_once = false;
    }




}
