/*
 * Makes a UISprite pulse by fading its alpha down and back up forever, switching direction at the
 * two limits.
 */
using UnityEngine;

public class auto_alpha_change : MonoBehaviour {
	
	public UISprite ui_sprite;
	public int change_type=1;
	public float change_speed=1.0f;
	
	// Use this for initialization
	void Start () {
		
		ui_sprite.alpha=1.0f;
		change_type=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (change_type == 1) {
			ui_sprite.alpha-=Time.deltaTime*change_speed;
			// At change_speed 1, a fade from 1.0 to 0.1 takes about 0.9 seconds.
			if(ui_sprite.alpha<=0.1f){
				change_type=2;
			}
		} else if(change_type==2) {
			ui_sprite.alpha+=Time.deltaTime*change_speed;
			if(ui_sprite.alpha>=1.0f){
				change_type=1;
			}
		}
	}
}
