/*
 * A shop panel that returns to whichever screen opened it and turns recharge button presses into
 * purchase calls. Start looks up IAPTools on an object tagged "jifei", which may be absent, and
 * caches the map, car-choice and car-modify controllers. Returning restores their scroll depths
 * and second-screen flags. It then reads totalALL_net.shop_02_enter_state to refresh the car model
 * on the car-choice screen (1) or the modify screen (2), and resets that state to 0.
 */
using UnityEngine;
using Umeng;


public class Panel_shop : MonoBehaviour
{
	public GameObject IAP_Obj;		private IAPTools IAP_Tools;
	public GameObject Panel_chooseMap; private chooseMap02 ChooseMap02;
	public GameObject Panel_chooseCar; private chooseCar03 ChooseCar03;
	public GameObject Panel_Modify_Car; private Car_modify Modify_Car;






	// Use this for initialization
	void Start ()
	{
		IAP_Obj 	= GameObject.FindWithTag("jifei");
		if(IAP_Obj != null)
		{
			IAP_Tools   = IAP_Obj.GetComponent<IAPTools>();
		}
		
		ChooseMap02  = Panel_chooseMap. 	GetComponent<chooseMap02>();
		ChooseCar03  = Panel_chooseCar. 	GetComponent<chooseCar03>();
		Modify_Car   = Panel_Modify_Car. 	GetComponent<Car_modify>(); 



	}
	
	// Update is called once per frame
	void Update ()
	{}


	public void contrl_show_on_enter()
	{

	}


	void btn_return()
	{
		// No return while the static IAPTools.isNowBuying flag shows a purchase in progress.
		if(IAPTools.isNowBuying)
		{
			return;
		}
		
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		Modify_Car.Reset_depth_of_Scroll_View_Modify_info();
		
		gameObject.SetActiveRecursively(false);
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
		
		// These two flags are static on their classes, unlike the instance flag on ChooseMap02
		// above.
		chooseCar03.is_showing_2rd_screen = false;
		Car_modify.is_showing_2rd_screen  = false;
		
		
		
		//Modify_Car & chooseCar03从这里退还是从那里来的?
		if(totalALL_net.shop_02_enter_state == 1)//从选车界面
		{
			totalALL_net.shop_02_enter_state 	= 0;//复原
			
			//更新唯一模型
			ChooseCar03.contrl_show_current_car_Model(chooseCar03.current_showCar);
			
		}else if(totalALL_net.shop_02_enter_state == 2)//从改装界面
		{
			totalALL_net.shop_02_enter_state 	= 0;//复原
			
			Modify_Car.contrl_show_current_car_Model(chooseCar03.current_showCar);
		}
		
	}
	
	/// <summary>
	/// Runs the same steps as btn_return.
	/// </summary>
	void btn_return_02()
	{
		if(IAPTools.isNowBuying)
		{
			return;
		}
		
		ChooseMap02.Reset_depth_of_Scroll_View_Map_info();
		Modify_Car.Reset_depth_of_Scroll_View_Modify_info();
		
		gameObject.SetActiveRecursively(false);
		ChooseMap02.is_showing_2rd_screen = false;
		ChooseMap02.enable_input_name();
		
		chooseCar03.is_showing_2rd_screen = false;
		Car_modify.is_showing_2rd_screen  = false;
		
		
		
		//Modify_Car & chooseCar03从这里退还是从那里来的?
		if(totalALL_net.shop_02_enter_state == 1)//从选车界面
		{
			totalALL_net.shop_02_enter_state 	= 0;//复原
			
			//更新唯一模型
			ChooseCar03.contrl_show_current_car_Model(chooseCar03.current_showCar);
			
		}else if(totalALL_net.shop_02_enter_state == 2)//从改装界面
		{
			totalALL_net.shop_02_enter_state 	= 0;//复原
			
			Modify_Car.contrl_show_current_car_Model(chooseCar03.current_showCar);
		}
		
	}
	
	
	void btn_buy_money(GameObject obj)//充值
	{
		// Recharge stops once the test-time flag is set, and also stays off until
		// has_jifei_from_web is true.
		if(totalALL_net.has_pass_test_Time)
		{
			return;
		}
		
		if(!totalALL_net.has_jifei_from_web)
		{
			return;
		}
		
		
		// The button name must hold a number after its first 6 characters. 1 to 7 pick the point;
		// other numbers do nothing.
		string btn_str = obj.name;
		//前6个字符为固定的
		int Point_num  = int.Parse(btn_str.Substring(6));
		
		
		// When isNoIAPVersion is false, the matching totalALL_net success method runs at once and
		// no store call is made.
		if(!IAPTools.isNoIAPVersion)
		{
			switch(Point_num)//充值点
			{
			case 1:		
				totalALL_net.jifei_point_01_success();
				break;
			case 2:		
				totalALL_net.jifei_point_02_success();
				break;
			case 3:		
				totalALL_net.jifei_point_03_success();
				break;
			case 4:		
				totalALL_net.jifei_point_04_success();
				break;
			case 5:		
				totalALL_net.jifei_point_05_success();
				break;
			case 6:		
				totalALL_net.jifei_point_06_success();
				break;
			case 7:		
				totalALL_net.jifei_point_07_success();
				break;
			default:
				break;
			}
			
			
			return;
		}
		
		
		if(IAPTools.isNowBuying)
		{
			return;
		}
		
		// Point n buys store item n-1 and logs one analytics event: point 3 calls buyItem(2).
		// IAP_Tools is set in Start only when the tagged object exists.
		switch(Point_num)//充值点
		{
		case 1:		IAP_Tools.buyItem(0);   Umeng.Analytics.Event("107");  break;
		case 2:		IAP_Tools.buyItem(1);   Umeng.Analytics.Event("108");  break;
		case 3:		IAP_Tools.buyItem(2);   Umeng.Analytics.Event("109");  break;
		case 4:		IAP_Tools.buyItem(3);   Umeng.Analytics.Event("110");  break;
		case 5:		IAP_Tools.buyItem(4);   Umeng.Analytics.Event("111");  break;
		case 6:		IAP_Tools.buyItem(5);   Umeng.Analytics.Event("112");  break;
		case 7:		IAP_Tools.buyItem(6);   Umeng.Analytics.Event("113");  break;// 第7个  IAP购买点
		default:break;
		}
	}
    

}
