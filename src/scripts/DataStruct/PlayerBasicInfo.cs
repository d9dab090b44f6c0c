/*
 * Serializable player records, each carrying a playerID string. PlayerBasicInfo holds account
 * fields: login name and password, display name, contact details, registration time and a
 * quick-registration flag. PlayerChildGameInfo holds the player's currencies, score, kill and
 * death points and total recharge.
 */
using System;

namespace CS2WebServer.DataStruct
{
    /// <summary>
    /// 玩家的基本信息--数据类
    /// 职责：--
    ///     1-数据存储--玩家的基本信息：登录名和密码
    ///     
    /// </summary>
    
    [Serializable]
    public class PlayerBasicInfo
    {
        //玩家的ID--系统生成，不重复
        public string playerID;

        //玩家的登录名--长度限制5-15个字符
        public string playerLoginName;

        //玩家登录密码--长度限制6-12个字符
        public string playerLoginPwd;

        //玩家的名字长度为1-12个字符
        public string playerName;

        public string Email;

        public string Tel;

        public bool Sex;

        public DateTime RegTime;

        public bool isQuickReg;
    }

    [Serializable]
    public class PlayerChildGameInfo
    {
        //玩家的ID
        public string playerID;

        //玩家的的金币--作为通用货币
        public int goldenMoney;

        //玩家的银币--暂时无用
        public int silverMoney;

        //玩家的的额外货币01
        public int moneyEx1;

        //玩家的的额外货币02
        public int moneyEx2;

        //玩家的的额外货币03
        public int moneyEx3;

        //玩家的分数积分
        public int score;

        public int killPoint;

        public float totalRecharge;

        public int deadPoint;
     
    }
}
