/*
 * Pops up an achievement banner with a name from a fixed table and hides it after show_time
 * seconds; a shared counter lets only the newest popup's timer close it.
 */
using UnityEngine;
using System.Collections;

//成就提示, 挂在 tag 为 ALL_game_SOUND 的物体上 (与 totalALL_net 同一物体)
public class total_second : MonoBehaviour {

	public GameObject Panel_achieve_Sign;	//弹出的成就提示
	public UILabel label_achieve_name;		//成就名
	
	//成就号 = achieve_list 里的下标 + 1, 名字同 achieve_list 的注释
	private static string[] achieve_name = new string[] {
		"",
		"第一次进入游戏", "第一名", "男人中的男人", "重排江湖", "风驰电擎",
		"王牌赛车袍哥", "首席撒野二哥", "孤家寡人三哥", "终极四哥", "得见世面",
		"小试牛刀", "造极之摩托", "苦练基本功", "科技让生活更美", "早早",
		"时间穿梭机", "小骥夫", "小小富豪", "开发商", "新黑帮",
		"吃口老板饭", "连续第一", "长期霸占第二", "中国好司机", "女生最爱",
		"关于我们", "so.lovely", "漠北占士", "沙漠猛虎", "南拳高手",
		"挑战自我"
	};
	
	private float show_time = 2.5f;
	private int show_count = 0;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void show_achieve_Sign(int type)
	{
		label_achieve_name.text = achieve_name[type];
		Panel_achieve_Sign.SetActive(true);
		StartCoroutine(hide_achieve_Sign());
	}
	
	IEnumerator hide_achieve_Sign()
	{
		show_count++;
		// E.g. with shows at 0 s and 2 s, the first timer wakes at 2.5 s holding 1 against a count
		// of 2, so it leaves the panel up until 4.5 s.
		int this_count = show_count;
		yield return new WaitForSeconds(show_time);
		if(this_count == show_count)//后来的提示还在显示时不关
		{
			Panel_achieve_Sign.SetActive(false);
		}
	}
}
