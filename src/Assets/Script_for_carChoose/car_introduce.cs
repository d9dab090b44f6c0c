/*
 * Shows the info object for chooseCar03's current car after switching the others off; on return it
 * hides itself, clears chooseCar03's second-screen flag and redisplays that car's model.
 */
using UnityEngine;

//选车界面(chooseCar03)的车辆介绍
public class car_introduce : MonoBehaviour {

	public GameObject Panel_chooseCar;
	
	public GameObject[] car_introduce_info = new GameObject[10];//下标从1开始, 同 chooseCar03.current_showCar

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void contrl_show_on_enter()
	{
		// Starts at 1, so slot 0 is never switched off here.
		for(int i=1;i<car_introduce_info.Length;i++)
		{
			car_introduce_info[i].SetActiveRecursively(false);
		}
		car_introduce_info[chooseCar03.current_showCar].SetActiveRecursively(true);
	}
	
	private void btn_return()
	{
		gameObject.SetActiveRecursively(false);
		chooseCar03.is_showing_2rd_screen = false;
		Panel_chooseCar.GetComponent<chooseCar03>().contrl_show_current_car_Model(chooseCar03.current_showCar);
	}
}
