/*
 * Grants collision achievements. When this collider hits an object whose root is tagged AI_car1 to
 * AI_car5, a one-time award adds 50 money, and a saved per-login count of such hits pays 800 once
 * it reaches 500. Both awards can fire on the same collision, and each flag, once set to 1, stops
 * its branch.
 */
using UnityEngine;

public class PlayerCar_boxCollider_trigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
void OnCollisionEnter(Collision collision) {
	if (totalALL_net.man_of_man == 0) {
		if (collision.transform.root.tag=="AI_car1" || collision.transform.root.tag=="AI_car2" || collision.transform.root.tag=="AI_car3" || collision.transform.root.tag=="AI_car4" || collision.transform.root.tag=="AI_car5") {
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(3);
			totalALL_net.man_of_man = 1;
			totalALL_net.your_money += 50;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_man_of_man", 1);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
			PlayerPrefs.Save();
		}
	}
	if (totalALL_net.xiaoqiang == 0) {
		if (collision.transform.root.tag=="AI_car1" || collision.transform.root.tag=="AI_car2" || collision.transform.root.tag=="AI_car3" || collision.transform.root.tag=="AI_car4" || collision.transform.root.tag=="AI_car5") {
			// Counted and saved on every AI hit until the award; the 500th hit shows sign 25 and
			// sets the flag.
			totalALL_net.xiaoqiang_count++;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_xiaoqiang_count", totalALL_net.xiaoqiang_count);	
			if (totalALL_net.xiaoqiang_count >= 500) {
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(25);
				totalALL_net.xiaoqiang = 1;
				totalALL_net.your_money += 800;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_xiaoqiang", 1);
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", string.Empty) + "_your_money", totalALL_net.your_money);
			}
			PlayerPrefs.Save();
		}
	}
}

}
