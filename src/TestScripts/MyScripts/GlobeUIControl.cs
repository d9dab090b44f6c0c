using UnityEngine;

public class GlobeUIControl : MonoBehaviour {

	public GlobeUIControl(){}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
