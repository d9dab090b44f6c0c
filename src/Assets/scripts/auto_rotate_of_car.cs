using UnityEngine;

public class auto_rotate_of_car : MonoBehaviour {
	public float speed = 10;
	public int use_type=1;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		switch(use_type) {
		/// 投筛子
		case 1:
			transform.Rotate(Vector3.up * Time.deltaTime * speed);		
			break;
		/// 中间车运动符号摆动
		case 2:
			transform.Rotate(Vector3.forward * Time.deltaTime * speed);		
			break;
		}
	}
}
