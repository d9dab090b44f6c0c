/*
 * Runs a claw that lowers, grabs the player car, lifts it, carries it to a drop point and releases
 * it, stepping through moveState. State 1 descends at 5 units per second, 2 holds, 3 lifts with
 * the car, 4 descends over the target, 5 holds and 6 rises. OnTriggerEnter starts the grab once,
 * and coroutines advance the timed states and finally destroy claw_obj.
 */
using UnityEngine;
using System.Collections;

public class trigger_of_claw : MonoBehaviour {
	private scene01_control_net scene01_control_Net;
	public Animator animator;
	public Transform Born_position_for_transfer;
	private float temp_height_for_transfer;
	public Transform Target_position_for_drop_car;
	private float temp_height_for_drop_car;
	public GameObject claw_obj;
	private GameObject PlayerCar;
	private bool doOnce;
	private int moveState=1;
	void Start () {
		scene01_control_Net = GameObject.FindWithTag("sceneControl").GetComponent<scene01_control_net>();
		assign_targets_objects(scene01_control_Net.Player_car,Target_position_for_drop_car.gameObject);
	}
	
	public void assign_targets_objects(GameObject obj_claw_from,GameObject obj_claw_to){
		PlayerCar=obj_claw_from;
		// From here on Born_position_for_transfer is the car's own transform, so later position
		// writes move the car itself.
		Born_position_for_transfer=PlayerCar.transform;
		Target_position_for_drop_car=obj_claw_to.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		switch(moveState){
		case 1:
			claw_obj.transform.Translate(Vector3.down*Time.deltaTime*10*0.5f);
			break;
		case 2:
			break;
		case 3:
			
			claw_obj.transform.Translate(Vector3.up*Time.deltaTime*10);
			// Pins the car 0.439 units below this trigger on every frame it is carried.
			Born_position_for_transfer.position=transform.position+Vector3.down*0.439f;
			// The claw climbs to 10 above the car's grab height, then jumps to 10 above the
			// target. It descends until 4 above the target, a drop of 6 units.
			if(claw_obj.transform.position.y>temp_height_for_transfer){
				
				moveState=4;
				claw_obj.transform.position=Target_position_for_drop_car.position+Vector3.up*10;
				temp_height_for_drop_car=Target_position_for_drop_car.position.y+4;
				
				
			}
			break;
		case 4:
			
			claw_obj.transform.Translate(Vector3.down*Time.deltaTime*10);
			Born_position_for_transfer.position=transform.position+Vector3.down*0.439f;
			if(claw_obj.transform.position.y<temp_height_for_drop_car){
				
				animator.SetInteger("claw_state",3);
				StartCoroutine(drop_car_from_claw());
				moveState=5;
			}
			break;
		case 5:
			break;
		case 6:
			
			
			claw_obj.transform.Translate(Vector3.up*Time.deltaTime*10);
			break;
		}
	}
	void OnTriggerEnter(Collider other) {
		// Compares root objects, so a collider on any child of the car also counts.
		if(other.transform.root.gameObject==Born_position_for_transfer.gameObject){
			if(!doOnce){
				temp_height_for_transfer=Born_position_for_transfer.position.y+10;
				StartCoroutine(claw_move_up());
				// Gravity is turned off so the car hangs from the claw. drop_car_from_claw turns
				// it back on and clears the rigidbody constraints.
				Born_position_for_transfer.gameObject.rigidbody.useGravity=false;
				animator.SetInteger("claw_state",2);
				moveState=2;
				doOnce=true;
				
			}

		}
	}
	IEnumerator claw_move_up(){
		yield return new WaitForSeconds(0.5f);
		moveState=3;
	}
	IEnumerator drop_car_from_claw(){
		yield return new WaitForSeconds(1);
		Born_position_for_transfer.gameObject.rigidbody.useGravity=true;
		Born_position_for_transfer.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
		moveState=6;
		StartCoroutine(destroy_claw());
	}
	IEnumerator destroy_claw(){
		yield return new WaitForSeconds(2);
		
		Destroy(claw_obj);
	}
}
