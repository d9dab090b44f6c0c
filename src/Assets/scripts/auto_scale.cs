/*
 * Makes an object pulse in size. While can_auto_scale is true, Update issues iTween ScaleBy steps
 * upward until localScale.x reaches 1.08, then downward until it falls to 0.92, and scaleType
 * holds the direction. The reset methods stop the pulse and restore original_scale, either at once
 * or after a short coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class auto_scale : MonoBehaviour {
	public bool can_auto_scale = false;
	private float min_limit = 0.92f;
	private float max_limit = 1.08f;
	public Vector3 original_scale = new Vector3(1.0f,1.0f,1.0f);
	private Vector3 scale_bigger = new Vector3(1.03f,1.03f,1.03f);
	private Vector3 scale_smaller = new Vector3(0.97f,0.97f,0.97f);
	public float time=0.03f;
	private byte scaleType = 1;
	
	/// <summary>
	/// Static, so every instance shares it: the first active instance to see it false starts the
	/// delayed reset and sets it true, so the others skip that step.
	/// </summary>
	public static bool need_reset_auto_size = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!need_reset_auto_size && gameObject.active) {
			StartCoroutine(reset_scale_02());
			need_reset_auto_size = true;
		}
			
		if (can_auto_scale==false) {
			return;
		}
		if (scaleType==1) {
			iTween.ScaleBy(gameObject, scale_bigger, time);			
			if (this.transform.localScale.x>=max_limit) {
				scaleType = 2;
			}
		}
		// This is not an else, so on the frame the upper bound flips scaleType to 2, a shrink step
		// is issued as well.
		if (scaleType==2) {
			iTween.ScaleBy(gameObject, scale_smaller, time);
			if (this.transform.localScale.x<=min_limit) {
				scaleType = 1;
			}
		}			
	}
	/// <summary>
	/// Coroutines need an active object, so when this object is inactive only the flags are cleared
	/// and the scale is left as it is.
	/// </summary>
	public void reset() {
		can_auto_scale = false;
		scaleType = 1;
		if (gameObject.active) {
			StartCoroutine(reset_scale());
		}
	}
	public void reset_02() {
		can_auto_scale = false;
		scaleType = 1;
		this.transform.localScale = original_scale;
	}
	IEnumerator reset_scale() {
			yield return new WaitForSeconds(0.05f);
			this.transform.localScale = original_scale;			
	}
	public void reset_new() {
		can_auto_scale = false;
		scaleType = 1;
		this.transform.localScale = original_scale;
	}
	IEnumerator reset_scale_02() {
			yield return new WaitForSeconds(0.01f);
			can_auto_scale = false;
			scaleType = 1;
			this.transform.localScale = original_scale;			
	}
}
