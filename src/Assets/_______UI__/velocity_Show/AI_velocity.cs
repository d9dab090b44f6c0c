/*
 * Publishes the speed of up to five AI cars in static fields, refreshed every frame from the
 * attached rigidbody so other scripts can read it without a reference.
 */
using UnityEngine;

public class AI_velocity : MonoBehaviour {
	public static float AI_01_velocity=0;
	public static float AI_02_velocity;
	public static float AI_03_velocity;
	public static float AI_04_velocity;
	public static float AI_05_velocity;

	public int car_type=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A car_type outside 1 to 5 publishes nothing.
		switch (car_type) {
		case 1:
			AI_01_velocity=rigidbody.velocity.magnitude;
			break;
		case 2:
			AI_02_velocity=rigidbody.velocity.magnitude;
			break;
		case 3:
			AI_03_velocity=rigidbody.velocity.magnitude;
			break;
		case 4:
			AI_04_velocity=rigidbody.velocity.magnitude;
			break;
		case 5:
			AI_05_velocity=rigidbody.velocity.magnitude;
			break;
		}
	}
}
