/*
 * Plays "appear" at 0.15 speed right after start and "disappear" at 0.2 speed 9.5 s after start,
 * using two separate coroutines on the Animation component.
 */
using UnityEngine;
using System.Collections;

public class animation_ctrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(show_appear_animation());
		StartCoroutine(show_disappear_animation());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	   IEnumerator show_disappear_animation(){
		yield return new WaitForSeconds(9.5f);
		animation["disappear"].speed = 0.2f;
		animation.Play("disappear");
	}
	 IEnumerator show_appear_animation(){
		yield return new WaitForSeconds(0.01f);
		animation["appear"].speed = 0.15f;
		animation.Play("appear");
	}
}
