/*
 * Links the modify screen with the chooseCar03 car-select panel. On entry it copies chooseCar03's
 * selected car into chooseCar02.current_showCar, has chooseCar03 show that model and refreshes the
 * modify info. The return button hides this screen and re-enters chooseCar03, unless a purchase or
 * the second screen is open.
 */
using UnityEngine;

//改装界面也给选车界面 chooseCar03 用 (chooseCar03.btn_Modify, Panel_shop)
//改装用的车号一直是 chooseCar02.current_showCar, 进入时取 chooseCar03 选中的车
public partial class Car_modify {

	public static bool is_showing_2rd_screen;

	public GameObject Panel_chooseCar03;
	public GameObject Scroll_View_Modify_info;

	public void contrl_show_on_enter() {
		chooseCar02.current_showCar = chooseCar03.current_showCar;
		contrl_show_current_car_Model(chooseCar03.current_showCar);
		check_current_Car_modify_Information();
	}

	public void contrl_show_current_car_Model(int car) {
		Panel_chooseCar03.GetComponent<chooseCar03>().contrl_show_current_car_Model(car);
	}

	public void Reset_depth_of_Scroll_View_Modify_info() {
		Scroll_View_Modify_info.GetComponent<UIPanel>().depth = 2;//恢复默认的状态
	}

	private void btn_return_to_chooseCar03() {
		if(IAPTools.isNowBuying) return;
		if(is_showing_2rd_screen) return;
		gameObject.SetActiveRecursively(false);
		Panel_chooseCar03.SetActiveRecursively(true);
		Panel_chooseCar03.GetComponent<chooseCar03>().contrl_show_on_enter();
	}
}
