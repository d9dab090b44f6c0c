using UnityEngine;

public class auto_rotate : MonoBehaviour {

	//1代表转圈
	
	public int use_type = 1;
	
	public float speed = 10;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		switch(use_type)
		{
			
		case 1:
			transform.Rotate(Vector3.forward * Time.deltaTime * speed,Space.Self);	
		break;	
			
		case 2:
			transform.Rotate(Vector3.up * Time.deltaTime * speed,Space.Self);	
		break;	
		
		}
		
	}
	
}
