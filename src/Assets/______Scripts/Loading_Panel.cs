/*
 * Shows this panel and its children, then shows the normal label only when
 * totalALL_net.has_finish_tutorial equals 1 and the tutorial label otherwise.
 */
using UnityEngine;

public class Panel_Loading : MonoBehaviour {

	public GameObject label_net____Normal;
	public GameObject label_tutorial;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActiveRecursively(true);
		
		if(totalALL_net.has_finish_tutorial == 1)
		{
			label_net____Normal.SetActive(true);
			label_tutorial.SetActive(false);
		}
		else
		{
			label_net____Normal.SetActive(false);
			label_tutorial.SetActive(true);
		}
		
	}
	
}
