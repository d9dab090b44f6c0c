using UnityEngine;
using System.Collections;

public class animation_ctrl_has_car : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(show_disappear_animation());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	   IEnumerator show_disappear_animation(){
		yield return new WaitForSeconds(2.8f);
		animation["disappear"].speed = 0.2f;
		animation.Play("disappear");
	}
}
