/*
 * Formats a duration in seconds as zero-padded minutes, seconds and a third two-digit field. Two
 * static methods do this and differ only in the separator, "." or ":"; Start and Update are empty.
 */
using UnityEngine;

public class tool_type01 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	
		public static string GameTime_from_float_to_string(float gameDuration){ //GameTime_from_float_to_string
			//gameDuration 74.815
				
				string gameMinute;
				string gameSecond;
			
				int tempMinute = 0;
				int tempSecond = 0;
			
				int tempSecond2 = (int)(gameDuration);
				// Example: 74.815 gives 7481 - 7400 = 81 hundredths, and scaling by 0.6 then
				// truncates to 48, so this field stays within 0 to 59.
				int temp = (int)(gameDuration*100) - tempSecond2*100;
			temp = (int)(temp * 0.6f);
			
				// Traced on: 74 whole seconds splits into minute 1 and second 14, giving
				// "01.14.48".
				tempMinute = tempSecond2/60;
				tempSecond = tempSecond2 - tempMinute*60;
			
				//分钟
				if( tempMinute < 10){
						gameMinute = "0"+tempMinute;
				}else{
						gameMinute = string.Empty + tempMinute;
				}
				//秒
				if(tempSecond < 10){
				
						gameSecond = "0"+tempSecond;
				}else{
					
						gameSecond = string.Empty + tempSecond;
				}
			
				// Only values below 10 get a leading zero, so minutes above 99 keep all their
				// digits.
				if(temp < 10){
				
					return gameMinute+"."+gameSecond+".0"+temp;
				}
			
			return gameMinute+"."+gameSecond+"."+temp;
	}
	
	
			

		/// <summary>
		/// Same arithmetic as GameTime_from_float_to_string, but joined with colons, e.g.
		/// "01:14:48".
		/// </summary>
		public static string GameTime_from_float_to_string_02(float gameDuration){ //第二种游戏时间显示
			//gameDuration 74.815
				
				string gameMinute;
				string gameSecond;
			
				int tempMinute = 0;
				int tempSecond = 0;
			
				int tempSecond2 = (int)(gameDuration);
				int temp = (int)(gameDuration*100) - tempSecond2*100;
			temp = (int)(temp * 0.6f);
			
				tempMinute = tempSecond2/60;
				tempSecond = tempSecond2 - tempMinute*60;
			
				//分钟
				if( tempMinute < 10){
						gameMinute = "0"+tempMinute;
				}else{
						gameMinute = string.Empty + tempMinute;
				}
				//秒
				if(tempSecond < 10){
				
						gameSecond = "0"+tempSecond;
				}else{
					
						gameSecond = string.Empty + tempSecond;
				}
			
				if(temp < 10){
				
					return gameMinute+":"+gameSecond+":0"+temp;
				}
			
			return gameMinute+":"+gameSecond+":"+temp;
	}

}
