/*
 * Gives the player car and up to five AI cars a one-time velocity boost when they hit oil, and
 * unfreezes cars caught by a spider. Index 0 of every per-car array is the player car and indices
 * 1 to 5 match the tags "AI_car1" to "AI_car5". excute_for_oil records a car's velocity and raises
 * both of its flags, and FixedUpdate then applies that stored velocity once and clears
 * can_addForce. A coroutine clears the trigger flag 3 seconds later, so the same car can be
 * boosted again.
 */
using UnityEngine;
using System.Collections;

public class need_alive_for_script : MonoBehaviour {
	private GameObject playerCar;
	/// <summary>
	/// Slot i-1 holds the car tagged "AI_car"+i; it stays null when no object has that tag.
	/// </summary>
	private GameObject[] AiCar=new GameObject[5];
	public bool[] is_oil_trigger_ed=new bool[6];
	public bool[] can_addForce=new bool[6];
	private Vector3[] inertance_speed=new Vector3[6];
	public float inertance_rate=1.002f;
	// Use this for initialization
	void Start () {
		decide_car_from_tag();
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
			
	}
	void decide_car_from_tag(){
		playerCar=GameObject.FindWithTag("PlayerCar");
		for(int i=1;i<=5;i++){
			AiCar[i-1]=GameObject.FindWithTag("AI_car"+i);
		}
	}
	void FixedUpdate(){
		// With inertance_rate 1.002 and a recorded velocity of (10,0,0), the stored vector is
		// (10.02,0,0). VelocityChange adds it to the current velocity, so the car reaches about
		// 20.02 if its speed has not changed since the trigger.
		if(is_oil_trigger_ed[0]&&can_addForce[0]){
			print("inertance_speed="+inertance_speed[0]);
			can_addForce[0]=false;
			playerCar.rigidbody.AddForce(inertance_speed[0],ForceMode.VelocityChange);
		}
		for(int i=1;i<=5;i++){
			if(is_oil_trigger_ed[i]&&can_addForce[i]){
				can_addForce[i]=false;
				// The flag is cleared before the null check, so a missing AI car just drops its
				// boost.
				if(AiCar[i-1]!=null){
					AiCar[i-1].rigidbody.AddForce(inertance_speed[i],ForceMode.VelocityChange);
				}
					
			}
		}
		
		
	}	
		public void excute_for_spider(Collider other){
		StartCoroutine(unFreeze_the_car(other));
	}
	IEnumerator unFreeze_the_car(Collider other){
		yield return new WaitForSeconds(3);
		// The root of the collider must carry a Rigidbody, or GetComponent returns null here.
		other.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

	}
	public void excute_for_oil(Collider other){
		if(other.transform.root.tag=="PlayerCar"){
			if(!is_oil_trigger_ed[0])
			{
				is_oil_trigger_ed[0]=true;
				inertance_speed[0]=other.transform.root.rigidbody.velocity*inertance_rate;
				
				StartCoroutine(reset_oil_trigger(0));
				can_addForce[0]=true;
				
			}
			
		}
		for(int i=1;i<=5;i++){
			if(other.transform.root.tag=="AI_car"+i){
				if(!is_oil_trigger_ed[i])
				{
					is_oil_trigger_ed[i]=true;
					inertance_speed[i]=other.transform.root.rigidbody.velocity*inertance_rate;
					
					StartCoroutine(reset_oil_trigger(i));
					can_addForce[i]=true;
				}
				

			}
		}
		
		
	}
	IEnumerator reset_oil_trigger(int i){
		yield return new WaitForSeconds(3);
		is_oil_trigger_ed[i]=false;
	}
}
