/*
 * Draws a button; each click waits 0.5 s and then spawns invincible_prefab 2 units above this
 * object, unrotated and parented to it. Every click starts its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class onGui_invincible : MonoBehaviour {
	public GameObject invincible_prefab;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI() {
		if(GUI.Button(new Rect(0,50,100,50),"lauch invincible")){
			StartCoroutine(lauch_invincible());
		}
		
	}
	IEnumerator lauch_invincible(){
		yield return new WaitForSeconds(0.5f);
		GameObject invincible_obj=(GameObject)Instantiate (invincible_prefab, transform.gameObject.transform.position+Vector3.up*2,Quaternion.Euler(0,0,0));
		invincible_obj.transform.parent=transform.gameObject.transform;
	}
}
