/*
 * Start picks a target transform by tag from lauch_type: values 1–5 select the AI car tags and 6
 * selects the player car. A button then spawns spider_prefab behind that target one second after
 * each click.
 */
using UnityEngine;
using System.Collections;

public class onGui_spider : MonoBehaviour {
	public Transform Target_for_lauch;
	public GameObject spider_prefab;
	public int lauch_type=6;
	// Use this for initialization
	void Start () {
		// Any other lauch_type value keeps whatever Target_for_lauch was given in the inspector.
		switch(lauch_type){
		case 1:
			Target_for_lauch=GameObject.FindWithTag("AI_car1").transform;
			break;
		case 2:
			Target_for_lauch=GameObject.FindWithTag("AI_car2").transform;
			break;
		case 3:
			Target_for_lauch=GameObject.FindWithTag("AI_car3").transform;
			break;
		case 4:
			Target_for_lauch=GameObject.FindWithTag("AI_car4").transform;
			break;
		case 5:
			Target_for_lauch=GameObject.FindWithTag("AI_car5").transform;
			break;
		case 6:
			Target_for_lauch=GameObject.FindWithTag("PlayerCar").transform;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI() {
		if(GUI.Button(new Rect(0,50,100,50),"lauch spider")){
			StartCoroutine(lauch_spider());
		}
		
	}
	IEnumerator lauch_spider(){
		// The spawn point is taken before the wait, so it is 8 units behind where the target was
		// at the click. A target at z 100 facing +z gives z 92.
		Vector3 born_position=Target_for_lauch.position+Target_for_lauch.forward*-8;
		yield return new WaitForSeconds(1);
		Instantiate (spider_prefab, born_position, Quaternion.Euler(0,0,0));
		
	}
}
