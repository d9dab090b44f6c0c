/*
 * Watches a trigger volume for particular AI cars. When one enters, the car is turned 60 degrees,
 * and then, if the scene controller's flag for this collider index is still false, it is placed at
 * a waypoint that depends on the map. OnTriggerEnter matches the entering collider's grandparent
 * against one car (check_type 1) or two cars (check_type 2). It sets that car's do_once slot and
 * starts a coroutine, which re-checks the flag, picks the waypoint from reset_to_index and
 * chooseMap02.current_showMap, and clears the slot at the end.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// check_type, reset_to_index and boxCollider_trigger_index are public, so each trigger can hold
/// its own values. Together they decide which cars are watched, which flag is read and where cars
/// are sent.
/// </summary>
public class trigger_for_loop : MonoBehaviour {

    /// <summary>
    /// Found by tag in Start. Its trigger_add_ai entry at boxCollider_trigger_index chooses between
    /// a full waypoint reset and a turn-only recovery.
    /// </summary>
    private scene01_control_net scene01_ctrl;
    /// <summary>
    /// Taken from ai_add_trigger_ctrl_Obj in Start. It supplies the car objects compared in
    /// OnTriggerEnter and the reset_to_boxCollider_NN methods that place cars.
    /// </summary>
    private ai_add_trigger_ctrl ai_add_trigger_control;

    public GameObject ai_add_trigger_ctrl_Obj;

    // ai checkpoint index
    public int check_type = 1;
    // reset to 
    public int reset_to_index = 1;
    /// <summary>
    /// Shared by all calls on this instance, so turns alternate +60 and −60 degrees no matter which
    /// car is being turned.
    /// </summary>
    private bool toggle_rotate = false;
    // box_collider_index
    public int boxCollider_trigger_index = 1;
    /// <summary>
    /// Re-entry guards. Slot 0 covers the single car of check_type 1 and the first car of
    /// check_type 2; slot 1 covers the second car of check_type 2. While a slot is set,
    /// OnTriggerEnter ignores that car until its coroutine clears the slot.
    /// </summary>
    public bool[] do_once = new bool[3];
    // Use this for initialization
	void Start () {
        // Requires an object tagged sceneControl that carries scene01_control_net. Both references
        // cached here are used by every later trigger event and coroutine.
        scene01_ctrl  = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
        ai_add_trigger_control = ai_add_trigger_ctrl_Obj.GetComponent<ai_add_trigger_ctrl>();
	}
	
	// Update is called once per frame
	void Update () {
	}


    /// <summary>
    /// Runs for every collider that enters. The car is identified as other.transform.parent.parent,
    /// so only colliders at least two levels below a car root can match.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // A collider at the root, or one level below it, has no grandparent and is ignored.
        if (other.transform.parent != null &&  other.transform.parent.parent != null)
        {
            // check_type values other than 1 and 2 match no case, so the trigger does nothing.
            switch (check_type)
            {
                case 1:
                    // Transforms are compared by reference, so only the exact car object held by
                    // the add-AI controller matches. The do_once[0] check drops repeat entries,
                    // such as those from several child colliders of the same car, while a reset is
                    // pending.
                    if (other.transform.parent.parent == ai_add_trigger_control.car_in_Progress_01.transform && do_once[0] == false)
                    {
                        // Set before the coroutine starts, so further entries in the same physics
                        // step are rejected.
                        do_once[0] = true;
                        // Here the flag only chooses which coroutine runs; it is read again after
                        // the delay. False selects the full reset, and true selects the turn-only
                        // version, which re-arms after about 1.1 s.
                        if (scene01_ctrl.trigger_add_ai[boxCollider_trigger_index] == false)
                        {
                            // Full path: turn at 0.1 s, flag re-check and possible waypoint reset
                            // at 1.3 s, guard cleared at 2.3 s after entry.
                            StartCoroutine(reset_obj_position(other.transform.parent.parent.gameObject));
                        }
                        else
                        {
                            StartCoroutine(reset_obj_position_02(other.transform.parent.parent.gameObject));
                        }
                    }
                    break;
                // The two cars are handled independently, each with its own do_once slot and
                // coroutine pair, so both can be resetting at the same time.
                case 2:

                    if (other.transform.parent.parent == ai_add_trigger_control.car_01_in_Progress_02.transform && do_once[0] == false)
                    {
                        do_once[0] = true;
                        if (scene01_ctrl.trigger_add_ai[boxCollider_trigger_index] == false)
                        {
                            StartCoroutine(reset_obj_position(other.transform.parent.parent.gameObject));
                        }
                        else
                        {
                            StartCoroutine(reset_obj_position_02(other.transform.parent.parent.gameObject));
                        }
                    }

                    // Checked separately from the first car. This comparison targets the second
                    // car field and is gated on do_once[1].
                    if (other.transform.parent.parent == ai_add_trigger_control.car_02_in_Progress_02.transform && do_once[1] == false)
                    {
                        do_once[1] = true;
                        if (scene01_ctrl.trigger_add_ai[boxCollider_trigger_index] == false)
                        {
                            // The _B coroutines follow the unsuffixed ones step for step but
                            // release do_once[1] instead of do_once[0].
                            StartCoroutine(reset_obj_position_B(other.transform.parent.parent.gameObject));
                        }
                        else
                        {
                            StartCoroutine(reset_obj_position_02_B(other.transform.parent.parent.gameObject));
                        }
                    }
                    break;
            }
        }
    }

    // ai_add_car_trigger( index  == 1 executed....)
    // boxCollider index == 1
    IEnumerator reset_obj_position(GameObject add_ai_Car_obj)
    {
        // The short wait comes before the turn, and the longer 1.2 s wait comes before the reset
        // decision.
        yield return new WaitForSeconds(0.1f);
        handle_run_into_wall(add_ai_Car_obj.transform);
        yield return new WaitForSeconds(1.2f);
        // Re-read after the waits. If the flag became true during them, no waypoint reset happens
        // and only the turn remains.
        if (scene01_ctrl.trigger_add_ai[boxCollider_trigger_index]==false)
        {
            // Fallback index, passed on whenever the map number has no case or an empty one.
            // Examples: map 3 for reset_to_index 10 to 15, or any map number outside 1 to 3.
            int waypoint_value = 1;
            // default..
            switch (reset_to_index)
            {
                // at 2
                case 2:
                    // The outer switch handles even reset_to_index values 2 to 14; odd values 1 to
                    // 15 fall to default. Example: reset_to_index 2 on map 2 gives waypoint 43 and
                    // calls reset_to_boxCollider_02(43, car).
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 51;
                            break;
                        case 2:
                            waypoint_value = 43;
                            break;
                        case 3:
                            waypoint_value = 50;
                            break;
                    }
                    // Each reset_to_boxCollider_NN receives the waypoint index and the car object.
                    // The NN called always equals reset_to_index.
                    ai_add_trigger_control.reset_to_boxCollider_02(waypoint_value, add_ai_Car_obj);
                    break;
                case 4:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 96;
                            break;
                        case 2:
                            waypoint_value = 83;
                            break;
                        case 3:
                            waypoint_value = 102;
                            break;
                    }
                    // Example: reset_to_index 4 on map 3 gives waypoint 102.
                    ai_add_trigger_control.reset_to_boxCollider_04(waypoint_value, add_ai_Car_obj);
                    break;
                case 6:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 153;
                            break;
                        case 2:
                            waypoint_value = 129;
                            break;
                        case 3:
                            waypoint_value = 139;
                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_06(waypoint_value, add_ai_Car_obj);
                    break;
                case 8:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 199;
                            break;
                        case 2:
                            waypoint_value = 170;
                            break;
                        case 3:
                            waypoint_value = 188;
                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_08(waypoint_value, add_ai_Car_obj);
                    break;
                case 10:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 250;
                            break;
                        case 2:
                            waypoint_value = 212;
                            break;
                        case 3:

                            break;
                    }
                    // For map 3 this case leaves waypoint_value at 1, so reset_to_boxCollider_10
                    // is called with 1.
                    ai_add_trigger_control.reset_to_boxCollider_10(waypoint_value, add_ai_Car_obj);
                    break;
                case 12:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 291;
                            break;
                        case 2:
                            waypoint_value = 254;
                            break;
                        case 3:

                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_12(waypoint_value, add_ai_Car_obj);
                    break;
                case 14:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 291;
                            break;
                        case 2:
                            waypoint_value = 298;
                            break;
                        case 3:

                            break;
                    }
                    // On map 1 this shares 291 with case 12, so indices 12 and 14 send the car to
                    // the same waypoint through different reset methods.
                    ai_add_trigger_control.reset_to_boxCollider_14(waypoint_value, add_ai_Car_obj);
                    break;
                // 默认 1  前往 2
                default:
                    // Switches again on the same value to cover odd indices. A value listed in
                    // neither switch (0, 16, negatives) leaves the car only turned, with no reset
                    // call, though the guard is still cleared below.
                    switch (reset_to_index)
                    {
                        case 1:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 25;
                                    break;
                                case 2:
                                    waypoint_value = 22;
                                    break;
                                case 3:
                                    waypoint_value = 24;
                                    break;
                            }
                            // Example: reset_to_index 1 on map 1 gives waypoint 25 and calls
                            // reset_to_boxCollider_01(25, car).
                            ai_add_trigger_control.reset_to_boxCollider_01(waypoint_value, add_ai_Car_obj);
                            break;
                        case 3:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 73;
                                    break;
                                case 2:
                                    waypoint_value = 64;
                                    break;
                                case 3:
                                    waypoint_value = 74;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_03(waypoint_value, add_ai_Car_obj);
                            break;
                        case 5:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 122;
                                    break;
                                case 2:
                                    waypoint_value = 108;
                                    break;
                                case 3:
                                    waypoint_value = 125;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_05(waypoint_value, add_ai_Car_obj);
                            break;
                        case 7:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 175;
                                    break;
                                case 2:
                                    waypoint_value = 150;
                                    break;
                                case 3:
                                    waypoint_value = 164;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_07(waypoint_value, add_ai_Car_obj);
                            break;
                        case 9:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 226;
                                    break;
                                case 2:
                                    waypoint_value = 193;
                                    break;
                                case 3:
                                    waypoint_value = 211;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_09(waypoint_value, add_ai_Car_obj);
                            break;
                        case 11:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 233;
                                    break;
                                case 3:

                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_11(waypoint_value, add_ai_Car_obj);
                            break;
                        case 13:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 276;
                                    break;
                                case 3:

                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_13(waypoint_value, add_ai_Car_obj);
                            break;
                        case 15:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 317;
                                    break;
                                case 3:

                                    break;
                            }
                            // On map 1, indices 11, 13 and 15 all use waypoint 270, each through
                            // its own reset method.
                            ai_add_trigger_control.reset_to_boxCollider_15(waypoint_value, add_ai_Car_obj);
                            break;
                    }

                    break;
            }
        }
        // The guard stays set for one more second after the reset decision, so any re-entry in
        // that time is ignored.
        yield return new WaitForSeconds(1);
        // Slot 0 here, because this coroutine serves check_type 1 and the first car of check_type
        // 2.
        do_once[0] = false;
    }

    // handle for rotate y +60 / -60 in turn
    void handle_run_into_wall(Transform obj_transform)
    {
        // The toggle flips before it is read, so the first call on a fresh instance turns +60
        // degrees, the second −60 and the third +60 again.
        toggle_rotate = !toggle_rotate;
        if (toggle_rotate)
        {
            // Only yaw changes; pitch and roll are written back from the current Euler angles. Two
            // consecutive calls on a car that has not otherwise rotated cancel out, e.g. yaw 90 →
            // 150 → 90.
            obj_transform.eulerAngles = new Vector3(obj_transform.eulerAngles.x
                , obj_transform.eulerAngles.y + 60, obj_transform.eulerAngles.z);
        }
        else
        {
            obj_transform.eulerAngles = new Vector3(obj_transform.eulerAngles.x
            , obj_transform.eulerAngles.y - 60, obj_transform.eulerAngles.z);
        }
    }


    /// <summary>
    /// Turn-only path, used when the flag was already true on entry. It turns the car after 0.1 s
    /// and re-arms do_once[0] one second later, with no waypoint reset.
    /// </summary>
    IEnumerator reset_obj_position_02(GameObject add_ai_Car_obj)
    {
        yield return new WaitForSeconds(0.1f);
        handle_run_into_wall(add_ai_Car_obj.transform);
        yield return new WaitForSeconds(1);
        do_once[0] = false;
    }
    /// <summary>
    /// Serves the second check_type 2 car with the same timing and waypoint table as
    /// reset_obj_position, but clears do_once[1].
    /// </summary>
    IEnumerator reset_obj_position_B(GameObject add_ai_Car_obj)
    {
        yield return new WaitForSeconds(0.1f);
        handle_run_into_wall(add_ai_Car_obj.transform);
        yield return new WaitForSeconds(1.2f);
        // The same flag re-check as the slot-0 path, 1.3 s after entry.
        if (scene01_ctrl.trigger_add_ai[boxCollider_trigger_index] == false)
        {
            int waypoint_value = 1;
            // default..
            switch (reset_to_index)
            {
                // at 2
                case 2:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 51;
                            break;
                        case 2:
                            waypoint_value = 43;
                            break;
                        case 3:
                            waypoint_value = 50;
                            break;
                    }
                    // Example: reset_to_index 2 on map 3 gives waypoint 50 and calls
                    // reset_to_boxCollider_02(50, car).
                    ai_add_trigger_control.reset_to_boxCollider_02(waypoint_value, add_ai_Car_obj);
                    break;
                case 4:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 96;
                            break;
                        case 2:
                            waypoint_value = 83;
                            break;
                        case 3:
                            waypoint_value = 102;
                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_04(waypoint_value, add_ai_Car_obj);
                    break;
                case 6:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 153;
                            break;
                        case 2:
                            waypoint_value = 129;
                            break;
                        case 3:
                            waypoint_value = 139;
                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_06(waypoint_value, add_ai_Car_obj);
                    break;
                case 8:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 199;
                            break;
                        case 2:
                            waypoint_value = 170;
                            break;
                        case 3:
                            waypoint_value = 188;
                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_08(waypoint_value, add_ai_Car_obj);
                    break;
                case 10:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 250;
                            break;
                        case 2:
                            waypoint_value = 212;
                            break;
                        case 3:

                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_10(waypoint_value, add_ai_Car_obj);
                    break;
                case 12:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 291;
                            break;
                        case 2:
                            waypoint_value = 254;
                            break;
                        case 3:

                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_12(waypoint_value, add_ai_Car_obj);
                    break;
                case 14:
                    switch (chooseMap02.current_showMap)
                    {
                        case 1:
                            waypoint_value = 291;
                            break;
                        case 2:
                            waypoint_value = 298;
                            break;
                        case 3:

                            break;
                    }
                    ai_add_trigger_control.reset_to_boxCollider_14(waypoint_value, add_ai_Car_obj);
                    break;
                // 默认 1  前往 2
                default:
                    // Odd indices. A value that matches neither switch skips the reset call but
                    // still re-arms do_once[1] below.
                    switch (reset_to_index)
                    {
                        case 1:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 25;
                                    break;
                                case 2:
                                    waypoint_value = 22;
                                    break;
                                case 3:
                                    waypoint_value = 24;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_01(waypoint_value, add_ai_Car_obj);
                            break;
                        case 3:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 73;
                                    break;
                                case 2:
                                    waypoint_value = 64;
                                    break;
                                case 3:
                                    waypoint_value = 74;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_03(waypoint_value, add_ai_Car_obj);
                            break;
                        case 5:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 122;
                                    break;
                                case 2:
                                    waypoint_value = 108;
                                    break;
                                case 3:
                                    waypoint_value = 125;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_05(waypoint_value, add_ai_Car_obj);
                            break;
                        case 7:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 175;
                                    break;
                                case 2:
                                    waypoint_value = 150;
                                    break;
                                case 3:
                                    waypoint_value = 164;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_07(waypoint_value, add_ai_Car_obj);
                            break;
                        case 9:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 226;
                                    break;
                                case 2:
                                    waypoint_value = 193;
                                    break;
                                case 3:
                                    waypoint_value = 211;
                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_09(waypoint_value, add_ai_Car_obj);
                            break;
                        case 11:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 233;
                                    break;
                                case 3:

                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_11(waypoint_value, add_ai_Car_obj);
                            break;
                        case 13:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 276;
                                    break;
                                case 3:

                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_13(waypoint_value, add_ai_Car_obj);
                            break;
                        case 15:
                            switch (chooseMap02.current_showMap)
                            {
                                case 1:
                                    waypoint_value = 270;
                                    break;
                                case 2:
                                    waypoint_value = 317;
                                    break;
                                case 3:

                                    break;
                            }
                            ai_add_trigger_control.reset_to_boxCollider_15(waypoint_value, add_ai_Car_obj);
                            break;
                    }

                    break;
            }
        }
        // The guard is held one more second, so the second car is released 2.3 s after entry.
        yield return new WaitForSeconds(1);
        do_once[1] = false;

    }


    /// <summary>
    /// Turn-only counterpart for the second car: it turns after 0.1 s and re-arms do_once[1] after
    /// a further second.
    /// </summary>
    IEnumerator reset_obj_position_02_B(GameObject add_ai_Car_obj)
    {
        yield return new WaitForSeconds(0.1f);
        handle_run_into_wall(add_ai_Car_obj.transform);
        yield return new WaitForSeconds(1);
        do_once[1] = false;
    }
}
