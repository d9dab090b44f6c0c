using UnityEngine;

public class player_car_data : MonoBehaviour {
	
	NewDriving_net NewDriving_Net;
	float V_rigidbody;
	
	
	bool[] has_show=new bool[300];
	// Use this for initialization
	void Start () {
		NewDriving_Net=gameObject.GetComponent<NewDriving_net>();
	}
	
	// Update is called once per frame
	void Update () {
		V_rigidbody=rigidbody.velocity.magnitude;
		
		// thresholds run from 12 to 30.6 in steps of 0.3 within each whole number
		for (int i=1; i<=57; i++) {
			// For example, i=5 gives whole 13 and tenths 3, so the threshold is 13.3. has_show
			// prints each threshold only once.
			int whole = 12 + (i-1)/3;
			int tenths = ((i-1)%3)*3;
			float threshold = (whole*10+tenths)/10f;
			if (V_rigidbody > threshold && !has_show [i]) {
				has_show[i]=true;
				string label = tenths == 0 ? ""+whole : whole+"."+tenths+"f";
				print (label + "       ==" + NewDriving_Net.currentSpeed);
			}
		}
		
		
	}
}
