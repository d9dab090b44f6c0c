/*
 * Each frame converts the rigidbody's speed from m/s to km/h (10 m/s gives 36) and sends it,
 * truncated to int, to the race HUD.
 */
using UnityEngine;
using System.Collections;

//玩家小车上的其他事情：车速(km/h)，显示在比赛界面上
public class handle_other_things : MonoBehaviour {

	public float car_speed;	//km/h

	Car_btn_contrl_net car_btn_contrl;

	void Start () {
		car_btn_contrl = GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().Panel_gameBtn.GetComponent<Car_btn_contrl_net>();
	}

	void Update () {
		car_speed = rigidbody.velocity.magnitude * 3.6f;

		car_btn_contrl.contrl_show_speed( (int)car_speed );
	}
}
