/*
 * Tracks one numbered checkpoint box on the race track, advancing lap and progress values on the
 * shared scene01_control_net for the player car and five AI cars. Update waits until the scene
 * controller has a Player_car and then starts a one-second delayed coroutine that caches that car
 * and its reposition_Control_net. OnTriggerStay does nothing until that caching has happened, and
 * nothing while totalALL_net.state_Value is 8. While the local car stays inside, the box marks it
 * as inside, flags when it faces the wrong way, and may teleport it onto this box's reference
 * transform. On exit, the box hands that reference transform to the reposition controller.
 */
using UnityEngine;
using System.Collections;

public class test_box_collider_trigger_net : MonoBehaviour
{
    private scene01_control_net scene01_control;

    /// <summary>
    /// Parsed from this object's name in Start; the same number becomes the stored progress value
    /// of any car this box updates.
    /// </summary>
    public int boxTrigger_value;
    /// <summary>
    /// Only boxes with this set may start lap 1 or add a lap; other boxes only adjust the stored
    /// progress value.
    /// </summary>
    public bool check_lap_add;
    private bool hasDo_once_01;
    private bool hasDo_once_02;

    public GameObject test_local_Car;
    public static bool is_resetCarPosition = false;//总体控制，决绝多方向生成传送设置的冲突问题。
    private reposition_Control_net rePosi_contrl;
    /// <summary>
    /// Reference pose used both as the correct driving direction and as the teleport target.
    /// </summary>
    public Transform transform_for_reposition;


    void Start()
    {
        // Takes every character after the first 14 of the object name as the box number, so a
        // 14-character prefix followed by "12" gives 12; a non-numeric suffix throws in int.Parse.
        boxTrigger_value = int.Parse(gameObject.name.Substring(14, gameObject.name.Length - 14));
        scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
    }

    private IEnumerator initial_parameter()
    {
        // hasDo_once_02 is set on the same frame the car is cached, so OnTriggerStay never runs
        // with a null car reference from this path.
        yield return new WaitForSeconds(1f);

        hasDo_once_02 = true;

        test_local_Car = scene01_control.Player_car;
        rePosi_contrl = test_local_Car.GetComponent<reposition_Control_net>();

    }
    void Update()
    {
        // Player_car can be assigned after this box starts, so this is polled every frame, and
        // hasDo_once_01 keeps the coroutine from starting twice.
        if (!hasDo_once_01 && scene01_control.Player_car != null)
        {
            hasDo_once_01 = true;

            StartCoroutine(initial_parameter());
        }
    }



    void OnTriggerStay(Collider other)
    {
        if (totalALL_net.state_Value == 8)
        {
            return;
        }

        if (!hasDo_once_02)
        {
            return;
        }

        if (other.transform.root.gameObject == test_local_Car)
        {
            // Clearing the shared static flag before starting the coroutine means only the first
            // box to get a stay event from the local car schedules a teleport.
            if (is_resetCarPosition)
            {
                is_resetCarPosition = false;
                StartCoroutine(reposition_localCar());
            }

            rePosi_contrl.is_in_BoxCollider = true;
        }


        if (other.transform.root.gameObject == test_local_Car)
        {
            // Vector3.Angle returns 0 to 180, so the check amounts to "more than 100 degrees". A
            // car facing exactly backwards (180) is flagged as opposite; one turned 90 degrees is
            // not.
            float angle_difference = Vector3.Angle(other.transform.root.forward, transform_for_reposition.forward);
            if (angle_difference > 100f && angle_difference <= 180)
            {
                rePosi_contrl.is_Direction_opposite = true;
                // Acts as a latch: start_opposite_Temp_time records only the first frame of a
                // wrong-way stretch, and the else branch re-arms it once the car faces forward
                // again.
                if (rePosi_contrl.start_counting_time)
                {
                    rePosi_contrl.start_counting_time = false;
                    rePosi_contrl.start_opposite_Temp_time = Time.time;
                }
            }
            else
            {
                rePosi_contrl.is_Direction_opposite = false;
                rePosi_contrl.start_counting_time = true;
            }
        }



        // Runs for every collider in the box, not just the local car, so AI cars are counted here
        // too.
        check_CurrentValue_and_lap_Add(other);


    }

    /// <summary>
    /// Applies the same rule to the player and to AI_car1..AI_car5, which use AI arrays at index
    /// N-1. A car on lap 0 touching a lap box starts lap 1. Later, a lap box adds a lap once the
    /// stored value has reached totalALL_net.lap_add_need_already_Value. In both cases the stored
    /// value is set to this box's number.
    /// </summary>
    private void check_CurrentValue_and_lap_Add(Collider other)
    {

        // Only the player branch refreshes the lap label after a lap is added; the AI branches
        // just update the arrays.
        if (other.gameObject.transform.root.tag == "carPlayer")
        {
            if (scene01_control_net.player_Current_lap == 0 && check_lap_add == true)
            {
                scene01_control.player_already_Value = boxTrigger_value;
                scene01_control_net.player_Current_lap = 1;
            }
            else if (scene01_control_net.player_Current_lap >= 1)
            {
                if (scene01_control.player_already_Value >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                { //如果玩家需要的已走过VALUE大于lap_add_need_Current_Value。就可以让lap+1.
                    scene01_control.player_already_Value = boxTrigger_value;
                    scene01_control_net.player_Current_lap++;

                    scene01_control.check_show_current_Lap_label();
                }
                // Accepts this box as the new progress only if the stored value is above boxNumber
                // - 35. For box 40, a stored 50 or 10 becomes 40, while a stored 3 is left
                // unchanged.
                if (scene01_control.player_already_Value > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.player_already_Value = boxTrigger_value;
                }
            }

        }



        // Each collider root has one tag, so at most one of these six branches runs per call.
        if (other.gameObject.transform.root.tag == "AI_car1")
        {
            if (scene01_control.AI_Current_lap[0] == 0 && check_lap_add == true)
            {
                scene01_control.AI_Current_already_Value[0] = boxTrigger_value;
                scene01_control.AI_Current_lap[0] = 1;
            }
            else if (scene01_control.AI_Current_lap[0] >= 1)
            {
                if (scene01_control.AI_Current_already_Value[0] >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                {
                    scene01_control.AI_Current_already_Value[0] = boxTrigger_value;
                    scene01_control.AI_Current_lap[0]++;
                }

                if (scene01_control.AI_Current_already_Value[0] > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.AI_Current_already_Value[0] = boxTrigger_value;
                }
            }

        }


        if (other.gameObject.transform.root.tag == "AI_car2")
        {
            if (scene01_control.AI_Current_lap[1] == 0 && check_lap_add == true)
            {
                scene01_control.AI_Current_already_Value[1] = boxTrigger_value;
                scene01_control.AI_Current_lap[1] = 1;
            }
            else if (scene01_control.AI_Current_lap[1] >= 1)
            {
                if (scene01_control.AI_Current_already_Value[1] >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                {
                    scene01_control.AI_Current_already_Value[1] = boxTrigger_value;
                    scene01_control.AI_Current_lap[1]++;
                }

                if (scene01_control.AI_Current_already_Value[1] > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.AI_Current_already_Value[1] = boxTrigger_value;
                }
            }
        }


        if (other.gameObject.transform.root.tag == "AI_car3")
        {
            if (scene01_control.AI_Current_lap[2] == 0 && check_lap_add == true)
            {
                scene01_control.AI_Current_already_Value[2] = boxTrigger_value;
                scene01_control.AI_Current_lap[2] = 1;
            }
            else if (scene01_control.AI_Current_lap[2] >= 1)
            {
                if (scene01_control.AI_Current_already_Value[2] >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                {
                    scene01_control.AI_Current_already_Value[2] = boxTrigger_value;
                    scene01_control.AI_Current_lap[2]++;
                }

                if (scene01_control.AI_Current_already_Value[2] > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.AI_Current_already_Value[2] = boxTrigger_value;
                }
            }
        }


        if (other.gameObject.transform.root.tag == "AI_car4")
        {
            if (scene01_control.AI_Current_lap[3] == 0 && check_lap_add == true)
            {
                scene01_control.AI_Current_already_Value[3] = boxTrigger_value;
                scene01_control.AI_Current_lap[3] = 1;
            }
            else if (scene01_control.AI_Current_lap[3] >= 1)
            {
                if (scene01_control.AI_Current_already_Value[3] >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                {
                    scene01_control.AI_Current_already_Value[3] = boxTrigger_value;
                    scene01_control.AI_Current_lap[3]++;
                }

                if (scene01_control.AI_Current_already_Value[3] > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.AI_Current_already_Value[3] = boxTrigger_value;
                }
            }
        }


        if (other.gameObject.transform.root.tag == "AI_car5")
        {
            if (scene01_control.AI_Current_lap[4] == 0 && check_lap_add == true)
            {
                scene01_control.AI_Current_already_Value[4] = boxTrigger_value;
                scene01_control.AI_Current_lap[4] = 1;
            }
            else if (scene01_control.AI_Current_lap[4] >= 1)
            {
                if (scene01_control.AI_Current_already_Value[4] >= totalALL_net.lap_add_need_already_Value && check_lap_add == true)
                {
                    scene01_control.AI_Current_already_Value[4] = boxTrigger_value;
                    scene01_control.AI_Current_lap[4]++;
                }

                if (scene01_control.AI_Current_already_Value[4] > boxTrigger_value - 35)  //这一步是因为小车pass当前点后，还没继续触发trigger线
                {  //  然后player_current_Value的值就继续增长,所以要设定警戒线
                    scene01_control.AI_Current_already_Value[4] = boxTrigger_value;
                }
            }
        }


    }


    private IEnumerator reposition_localCar()
    {
        // The quarter-second delay lets the stay event that triggered the reset finish before the
        // car is moved.
        yield return new WaitForSeconds(.25f);

        test_local_Car.transform.rotation = transform_for_reposition.rotation;
        // Lifted 3 units above the reference point so the car drops onto the track instead of
        // spawning inside it.
        test_local_Car.transform.position = transform_for_reposition.position + Vector3.up * 3f;
        test_local_Car.rigidbody.angularVelocity = Vector3.zero;//去除物体的角速度与线速度
        test_local_Car.rigidbody.velocity = Vector3.zero;

    }

    void OnTriggerExit(Collider other)
    {
        // The controller is only cached after the delayed initial_parameter coroutine runs, so
        // exits before then are ignored.
        if (rePosi_contrl == null)
        {
            return;
        }


        if (other.transform.root.gameObject == test_local_Car)
        {
            rePosi_contrl.is_in_BoxCollider = false;
            // When the local car leaves, this box's reference transform is stored on the
            // controller as its latest reposition point.
            rePosi_contrl.my_last_transform = transform_for_reposition;
        }

    }
}
