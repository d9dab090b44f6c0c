/*
 * Serializable item and wave records. ItemData defines an item with an ID, three price fields, a
 * name, a description and an expiry that defaults to -1. ItemDataInGame ties a player ID to an
 * item with start and end times, and MonsterOneWaveData holds one wave's duration, stats for two
 * monster types, a reward and a mix rate.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class ItemData
    {
       

        //道具ID
        public int itemID;
        //道具XXX元有效期购买后XX秒失效
        public int price1;
        //道具广告价格
        public float price2;
        //道具真实价格
        public float price3;
        //道具名称
        public string itemName = string.Empty;
        //道具描述
        public string descirbe = string.Empty;
        //道具的过期时间
        public int expTime = -1;

    }
    
    [Serializable]
    public class ItemDataInGame
    {
        
        //玩家ID
        public string playerID;
        //道具ID
        public int itemID;
        //道具开始使用时间
        public DateTime buyItemStartTime = DateTime.Now;
        //道具结束使用时间
        public DateTime buyItemEndTime = DateTime.Now;



       
    }

    [Serializable]
    public class MonsterOneWaveData
    {
        public byte waveLevel;

        public float waveTime = 15;

        public float monster1Damage = 0.1f;
        public float monster1Life = 0.1f;
        public float monster1Speed = 0.1f;

        public float monster2Damage = 0.1f;
        public float monster2Life =  0.1f;
        public float monster2Speed = 0.1f;

        public int goldenMoney = 1;

        public float monster1Rate = 0.5f;

        /// <summary>
        /// Kept as one comma-separated string of eight values, not as an array.
        /// </summary>
        public string createMNumByPlayerNum
            = "1,2,3,4,5,6,7,8";
    }
}
