/*
 * Replays a one-shot sprite animation on a real-time timer. Each interval it re-enables the
 * UISprite and adds a fresh non-looping UISpriteAnimation. A coroutine destroys every
 * UISpriteAnimation on the object 3 s later. In between, Update hides the sprite as soon as the
 * current animation stops playing, so the effect shows once per interval.
 */
using UnityEngine;
using System.Collections;

public class contrl_sprite_animation_01 : MonoBehaviour {

	private float last_timepoint;
	
	UISpriteAnimation current_uiAnim;
	
	UISprite  ui_Sprite;
	
	float time_interval_for_update_show=4f;
	
	/// <summary>
	/// Selects the interval, frame rate and name prefix. Type 1 keeps the component's default
	/// prefix, type 2 uses start_Game and type 3 uses gold_sprites_. Any other value never starts
	/// an animation.
	/// </summary>
	public int use_type=1;
	string  sprite_animation_Name=string.Empty;
	void Start () {
	
		last_timepoint=Time.realtimeSinceStartup;
		ui_Sprite=gameObject.GetComponent<UISprite>();
		
		switch(use_type){
		
		case 1:
		   time_interval_for_update_show=4f;
		    break;
		case 2:
		    time_interval_for_update_show=3.5f;
		    sprite_animation_Name="start_Game";
		   break;
		  case 3:
		    time_interval_for_update_show=4f;
		    sprite_animation_Name="gold_sprites_";
		   break;
		  
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	    float time_nowPoint=Time.realtimeSinceStartup;
		if(time_nowPoint>last_timepoint+time_interval_for_update_show){
		
		   last_timepoint=time_nowPoint;
		   
		   switch(use_type){
		   
		   case 1:
		      do_start___sprite_animation();
		     break;
		   case 2:
		     do_start___sprite_animation_02();
		      break;
		   case 3:
		     do_start___sprite_animation_03();
		      break;
		   
		   }
		}
		
		if(gameObject.GetComponent<UISpriteAnimation>()!=null){

		    // Fetched every frame because the component is added and destroyed over and over. Once
		    // its single run ends, the sprite stays hidden until the next interval.
		    current_uiAnim=gameObject.GetComponent<UISpriteAnimation>();
		    
		  if(!current_uiAnim.isPlaying){
		     
		     ui_Sprite.enabled=false;
		     
		  }
		    
		 }
		
		
	}
	
	
	
	public  void do_start___sprite_animation(){
	
	    
	    
	     ui_Sprite.enabled=true;
	
	     UISpriteAnimation UISprite_animaton=gameObject.AddComponent<UISpriteAnimation>();
		 // Type 1 runs at 8 fps with no prefix set.
		 UISprite_animaton.framesPerSecond=8;
		 UISprite_animaton.loop=false;
		  StartCoroutine(reset_sprite_animation());
		 
	
	}
	
	IEnumerator reset_sprite_animation(){
	    
		   // WaitForSeconds uses scaled time while the interval uses real time. At normal speed,
		   // the 3 s wait ends before the next 3.5 s or 4 s interval adds a new component.
		   yield return new WaitForSeconds (3f);
		   
				
                 UISpriteAnimation[]  UISprite_animation=gameObject.GetComponents<UISpriteAnimation>();
				 for(int i=0;i<UISprite_animation.Length;i++){
					// Destroys every animation component on the object, not only the one this call
					// added.
					Destroy(UISprite_animation[i]);
				 }
				 
		
	
	}
	
	
	public  void do_start___sprite_animation_02(){
	
	    
	    
	     ui_Sprite.enabled=true;
	
	     UISpriteAnimation UISprite_animaton=gameObject.AddComponent<UISpriteAnimation>();
		 UISprite_animaton.framesPerSecond=6;
		 UISprite_animaton.loop=false;
		 // Example for type 2: start_Game frames play at 6 fps, a component is added every 3.5 s
		 // and each is removed 3 s after its start.
		 UISprite_animaton.namePrefix=sprite_animation_Name;
		  StartCoroutine(reset_sprite_animation_02());
		 
	
	}
	
	IEnumerator reset_sprite_animation_02(){
	    
		   yield return new WaitForSeconds (3f);
		   
				
                 UISpriteAnimation[]  UISprite_animation=gameObject.GetComponents<UISpriteAnimation>();
				 for(int i=0;i<UISprite_animation.Length;i++){
					Destroy(UISprite_animation[i]);
				 }
				 
		
	
	}
	
	
	public  void do_start___sprite_animation_03(){
	
	    
	    
	     ui_Sprite.enabled=true;
	
	     UISpriteAnimation UISprite_animaton=gameObject.AddComponent<UISpriteAnimation>();
		 // Type 3 plays gold_sprites_ frames at 10 fps, restarted every 4 s.
		 UISprite_animaton.framesPerSecond=10;
		 UISprite_animaton.loop=false;
		 UISprite_animaton.namePrefix=sprite_animation_Name;
		  StartCoroutine(reset_sprite_animation_03());
		 
	
	}
	
	IEnumerator reset_sprite_animation_03(){
	    
		   yield return new WaitForSeconds (3f);
		   
				
                 UISpriteAnimation[]  UISprite_animation=gameObject.GetComponents<UISpriteAnimation>();
				 for(int i=0;i<UISprite_animation.Length;i++){
					Destroy(UISprite_animation[i]);
				 }
				 
		
	
	}
	
	
	
}
