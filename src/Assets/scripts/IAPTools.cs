using UnityEngine;

//计费, 挂在 tag 为 jifei 的物体上
//计费点: 0~6 商城的7个金币包 (Panel_shop), 7 改装音量 (Car_modify)
public class IAPTools : MonoBehaviour {

	public static bool isNowBuying = false;		//等待计费结果时为 true, 其他购买与返回都不能操作
	public static bool isNoIAPVersion = true;	//true: 充值一定要经过计费 (false 时 Panel_shop 直接加钱)
	public static int quDaoID = 0;				//渠道: 0 移动MM, 1 电信爱游戏 ...

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void buyItem(int index)
	{
		isNowBuying = true;
		//计费服务 (游戏里是运营商的计费SDK)
		StandIn.BillingService.Request(index, (bool paid) => on_buy_result(index, paid));
	}
	
	void on_buy_result(int index, bool paid)
	{
		isNowBuying = false;
		if(!paid)
		{
			return;
		}
		
		switch(index)
		{
		case 0: totalALL_net.jifei_point_01_success(); break;
		case 1: totalALL_net.jifei_point_02_success(); break;
		case 2: totalALL_net.jifei_point_03_success(); break;
		case 3: totalALL_net.jifei_point_04_success(); break;
		case 4: totalALL_net.jifei_point_05_success(); break;
		case 5: totalALL_net.jifei_point_06_success(); break;
		case 6: totalALL_net.jifei_point_07_success(); break;
		case 7:
			if(Car_modify.change_Volume_type == 1)
			{
				totalALL_net.Car_Volume[chooseCar02.current_showCar]++;
			}
			else
			{
				totalALL_net.Car_Volume[chooseCar02.current_showCar]--;
			}
			Car_modify.isChanged_just_before = true;
			break;
		}
	}
}
