/*
 * Handles a local car facing the wrong way: Update shows or hides a warning tip, requests a reset
 * after a timeout, and moves the car to my_last_transform when no trigger holds it.
 */
using UnityEngine;
using System.Collections;

//对于本地方向控制
public class reposition_Control_net : MonoBehaviour
{
    public Transform my_last_transform;
    public bool is_in_BoxCollider; //是否在触发器内

    private scene01_control_net scene01_control;

    public bool is_Direction_opposite;

    public bool start_counting_time = true;
    public float opposite_time = 10f;
    public float start_opposite_Temp_time = 10f;
    public float show_signOF_opposite_time = 2f;



    void Start()
    {
        scene01_control = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
        my_last_transform = transform;


    }
    void Update()
    {
        // With opposite_time 10, staying opposite over 10 s since the timer start raises the
        // shared reset flag and restarts the timer, so the tip, shown after 2 s, hides again for 2
        // s.
        if (is_Direction_opposite && Time.time - start_opposite_Temp_time > opposite_time)
        {
            test_box_collider_trigger_net.is_resetCarPosition = true;//要求试图切回正常方向，所以重新定位小车
            start_opposite_Temp_time = Time.time;
        }

        // The flag is static on test_box_collider_trigger_net, so clearing it consumes the
        // request; while is_in_BoxCollider is true it waits.
        if (test_box_collider_trigger_net.is_resetCarPosition && !is_in_BoxCollider)
        {
            test_box_collider_trigger_net.is_resetCarPosition = false;

            StartCoroutine(reposition_for_localCar());
        }


        if (is_Direction_opposite && Time.time - start_opposite_Temp_time > show_signOF_opposite_time)
        {
            scene01_control.car_btn_contrl.show___wrong_direction_tip();
        }
        else
        {
            scene01_control.car_btn_contrl.hide___wrong_direction_tip();
        }
    }


    IEnumerator reposition_for_localCar()
    {
        yield return new WaitForSeconds(.25f);

        // Lifts the car 3 units above the saved position and zeroes both velocities so no leftover
        // motion carries over.
        transform.rotation = my_last_transform.rotation;
        transform.position = my_last_transform.position + Vector3.up * 3f;
        rigidbody.angularVelocity = Vector3.zero;//去除物体的角速度与线速度
        rigidbody.velocity = Vector3.zero;

    }

}
