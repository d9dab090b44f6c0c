using UnityEngine;

public class NoticeUIControl : MonoBehaviour {

    public GameObject panel_notice;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 通知移动完成后隐藏面板
    /// </summary>
    public void noticeMoveComplete()
    {
        panel_notice.SetActive(false);
    }
}
