/*
 * Copies one AI car's published speed from AI_velocity into this object's UILabel each frame, with
 * the slot chosen by show_use_type.
 */
using UnityEngine;

public class update_Uilabel_of_ai : MonoBehaviour {

	UILabel uilabel;
	public int show_use_type=1;

	// Use this for initialization
	void Start () {
		uilabel=gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		switch (show_use_type) {
		case 1:
			uilabel.text=""+AI_velocity.AI_01_velocity;
			break;
		case 2:
			uilabel.text=""+AI_velocity.AI_02_velocity;
			break;
		case 3:
			uilabel.text=""+AI_velocity.AI_03_velocity;
			break;
		case 4:
			uilabel.text=""+AI_velocity.AI_04_velocity;
			break;
		case 5:
			// Only slot 5 is cast to int, dropping the fraction, so 12.7 shows as 12.
			uilabel.text=""+(int)AI_velocity.AI_05_velocity;
			break;
		}
		
	}
}
