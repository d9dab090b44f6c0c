/*
 * Holds shared game constants and small string and array helpers. GameConst keeps version, team
 * and mode values, plus four nine-entry map arrays ordered by map index 0 to 8, so a map added to
 * one array must be added to all of them. Tools offers a shared System.Random, CRLF line
 * splitting, key=value parsing and copies from arrays to lists.
 */
using System;
using System.Collections.Generic;

public class GameConst
{
    //游戏当前版本
    public const float GAME_NOW_VERSION = 3.3F;

    //游戏队伍定义--支持2队 --0,1
    public const byte TEAM_S = 0;
    public const byte TEAM_C = 1;
    public const byte TEAM_T = 2;
    public const byte TEAM_Z = 3;


    //游戏模式定义 0,1,2
    public const byte GAME_MODE_SINGLE = 0;
    /// <summary>
    /// Mode IDs 0 to 2 follow the order of GAME_MODE_NAME.
    /// </summary>
    public const byte GAME_MODE_ZOMMBIE = 1;
    public const byte GAME_MODE_MULTIPLAYER = 2;


    //地图名称display
    public static string[] MAPS_ICON_NAME = new string[] {
			                "xunlianchang",
			                "bagua",
			                "chejian",
			                "beiji",
                            "niuzai",
                            "qiandao",
                            "jianmiezhan",
                            "migong",
                            "yuanzhen"
													   
		                };
    //电脑队名定义,继续扩充
    public static string[] TEAMS_NAME = new string[] {
                            "幽魂",
                            "警察",
                            "土匪"
                                                    };

    //游戏模式名定义
    public static string[] GAME_MODE_NAME = new string[]{

                            "单机模式",
                            "僵尸模式",
                            "多人模式"
                                                    };

    //场景名定义--9个场景--0-8
    public static string[] MAPS_SCENE_NAME = new string[] {
                            "One_XunLianChang",
                            "Two_BaGua",
                            "Three_GongChang",
                            "Four_BeiJi",
                            "Five_XiBuNiuZai",
                            "Six_QianDaoZhiZhan",
                            "Seven_CityJianMie",           
                            "Eight_MiGong",
                            "Nine_YuanZheng"
                                                        };

    /// <summary>
    /// Same order as MAPS_SCENE_NAME, MAPS_ICON_NAME and MAPS_MAX_PLAYER_NUM; all four hold nine
    /// entries, so index i describes the same map in each.
    /// </summary>
    public static string[] MAPS_CHINESE_NAME = new string[] {
                            "训练场",
                            "八卦阵",
                            "工厂",
                            "北极",
                            "西部牛仔",
                            "千岛之战",
                            "城镇歼灭战",           
                            "迷宫",
                            "远征"
                                                            };

    //同时最多允许进入的人数/9个场景
    public static int[] MAPS_MAX_PLAYER_NUM = new int[] {

                            8,//注：下面修改时需同时修改playerAndProtect.cs脚本的soldierColliderGo

                            8,

                            8,//2015-1-18 12:23:50
                            
                            10,
                            
                            10,
                            
                            10,//2015-5-14 10:37:37                            
                            
                            12,

                            12,

                            16
                                                        };


    //子服务器IP和端口
    public static List<string> LIST_CHILD_SERVER_IP = new List<string>();

    /// <summary>
    /// Starts empty, as does LIST_CHILD_SERVER_IP.
    /// </summary>
    public static List<int> LIST_CHILD_SERVER_PORT = new List<int>();
}


public class Tools
{
    //随机数
    public static Random rnd = new Random();

    /// <summary>
    /// Splits only on "\r\n" and drops empty entries, so "a\r\n\r\nb" gives ["a","b"], while a bare
    /// "\n" is left inside a line.
    /// </summary>
    public static string[] splitStrByLine(string str)
    {
        return str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Returns the text after the first '=', or an empty string when the line has no '='.
    /// </summary>
    public static string getLineValue(string str)
    {
        string[] strs = str.Split('=');
        if (strs.Length <= 0)
        {
            return string.Empty;
        }
        // With no '=', as in "abc", the result is empty.
        if (strs.Length == 1)
        {
            return string.Empty;
        }
        if (strs.Length == 2)
        {
            // With exactly one '=', "port=8080" gives "8080" and "key=" gives an empty string.
            return str.Split('=')[1];

        }
        if (strs.Length >= 3)
        {
            // With several '=', everything after the first one is kept, so "url=a=b" gives "a=b".
            int index = str.IndexOf('=');
            return str.Substring(index + 1);
        }
        return string.Empty;

    }

    /// <summary>
    /// 将数组转为集合
    /// </summary>
    /// <param name="tmpAry"></param>
    /// <returns></returns>
    public static List<int> arrayToList(int[] tmpAry)
    {
        // Copies element by element into a new list, so later changes to the array do not reach
        // the list; an empty array gives an empty list.
        List<int> list = new List<int>();
        for (int i = 0; i < tmpAry.Length; ++i)
        {
            list.Add(tmpAry[i]);
        }

        return list;
    }
    /// <summary>
    /// 将数组转为集合
    /// </summary>
    /// <param name="tmpAry"></param>
    /// <returns></returns>
    public static List<byte> arrayToList(byte[] tmpAry)
    {
        // Same copy as the int overload, for bytes.
        List<byte> list = new List<byte>();
        for (int i = 0; i < tmpAry.Length; ++i)
        {
            list.Add(tmpAry[i]);
        }

        return list;
    }


    /// <summary>
    /// 将数组转为集合
    /// </summary>
    /// <param name="tmpAry"></param>
    /// <returns></returns>
    public static List<string> arrayToList(string[] tmpAry)
    {
        // Same copy as the int overload, for strings.
        List<string> list = new List<string>();
        for (int i = 0; i < tmpAry.Length; ++i)
        {
            list.Add(tmpAry[i]);
        }

        return list;
    }
}
