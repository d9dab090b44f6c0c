using UnityEngine;

public class auto_scale_01 : MonoBehaviour {

    public float showTime = 4;
    public float delay = 0.5f;
    public float speed = 2f;
    public float time = 1f;
	// Use this for initialization
	void Start () {
        Destroy(this.gameObject, showTime);
        iTween.ScaleBy(this.gameObject, iTween.Hash("x", speed, "y", speed, "z", speed, "time", time, "loopType", "pingPong", "delay", delay));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
