/*
 * Keeps a shared static list of player rank entries and saves it to a directory in two forms: an
 * XML-serialized playersRank.dat holding every entry, and a playersRank.txt summary. saveRankData
 * writes both files from playerRankList, and readRankData replaces the list with the contents of
 * the .dat file when it exists. Only the .dat file is read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class OnePlayerRank
    {
        /// <summary>
        /// 玩家的登录名
        /// </summary>
        public string playerLoginName;

        /// <summary>
        /// 玩家的游戏名
        /// </summary>
        public string playerName;

        /// <summary>
        /// 玩家杀敌数
        /// </summary>
        public int playerKillPoint;

        /// <summary>
        /// 玩家死亡数
        /// </summary>
        public int playerDeadPoint;

        //玩家排行数据
        public int data1;
        public int data2;
        public int data3;
        public int data4;
        public int data5;
        public int data6;

        public string bak1;
        public string bak2;
        public string bak3;
    }

    [Serializable]
    public class PlayersRank
    {
        /// <summary>
        /// readRankData assigns a new list here, so a reference taken to the old list does not see
        /// loaded data.
        /// </summary>
        public static List<OnePlayerRank> playerRankList = new List<OnePlayerRank>();

        //保存队员排行榜数据
        //1-序列化成文件
        //2-txt写文件
        public static void saveRankData(string filePath)
        {
            //序列化保存
            using (FileStream ostream = new FileStream(filePath + "/playersRank.dat", FileMode.Create))
            {
                // XmlSerializer writes each entry's public fields, so the .dat file keeps every
                // entry in full, and FileMode.Create overwrites an existing file.
                XmlSerializer oserializer = new XmlSerializer(typeof(List<OnePlayerRank>));
                oserializer.Serialize(ostream, playerRankList);
            }

            //txt写文件
            string content = string.Empty;
            for (int i = 0; i < playerRankList.Count; i++)
            {
                //只保存30个玩家
                if (i < 30)
                {
                    // Each entry becomes "name,kills,deaths|"; two players give "A,3,1|B,0,2|"
                    // before the final bar is removed.
                    content += playerRankList[i].playerName
                              + "," + playerRankList[i].playerKillPoint
                              + "," + playerRankList[i].playerDeadPoint + "|";

                }
                else
                {
                    // Only the first 30 entries in list order are written, and nothing here sorts
                    // the list, so its current order decides who appears.
                    break;
                }
            }
            //去掉最后的"|"
            if (content.Length > 0)
            {
                // Turns "A,3,1|B,0,2|" into "A,3,1|B,0,2"; an empty list leaves content empty and
                // writes an empty file.
                content = content.Remove(content.Length - 1);
            }

            //Unicode存储，C#读取正确，其他程度读取不正确
            File.WriteAllText(filePath + "/playersRank.txt", content, System.Text.Encoding.Unicode);
        }

        public static void readRankData(string filePath)
        {
            // With no saved file, playerRankList keeps whatever it held.
            if (!File.Exists(filePath + "/playersRank.dat"))
            {
                return;
            }

            using (FileStream istream = new FileStream(filePath + "/playersRank.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                XmlReaderSettings isettings = new XmlReaderSettings();
                // A null XmlResolver stops the reader from resolving external resources while
                // parsing.
                isettings.XmlResolver = null;
                XmlSerializer iserializer = new XmlSerializer(typeof(List<OnePlayerRank>));
                try
                {
                    XmlReader ireader = XmlReader.Create(istream, isettings);
                    // Deserialize throws InvalidOperationException on malformed XML; the catch
                    // swallows it, so the list keeps its previous contents.
                    playerRankList = iserializer.Deserialize(ireader) as List<OnePlayerRank>;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

    }
}
