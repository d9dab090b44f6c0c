/*
 * Shows one introduction object chosen by a 1-based index, with every companion object switched
 * on. btn_sure hides this object and clears achieve_list's showing flag, unless
 * totalALL_net.show_give_money is set.
 */
using UnityEngine;

public class achieve_small_introduce : MonoBehaviour {
	
	
	public GameObject[] other_thing_for_show;
	public GameObject[] thing_for_introduce;
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	public void contrl_show_on_open(int index) {
		
		for(int i=0; i<other_thing_for_show.Length; i++) {
			other_thing_for_show[i].SetActive(true);
		}
		
		for(int i=0; i<thing_for_introduce.Length; i++) {
			thing_for_introduce[i].SetActive(false);
		}
		// The index is 1-based, so index 1 selects element 0.
		thing_for_introduce[index-1].SetActiveRecursively(true);
	}
	
	private void btn_sure() {
		
		if(totalALL_net.show_give_money) {
			return;
		}
		
		gameObject.SetActive(false);
		achieve_list.is_showing_introduce = false;
	}
}
