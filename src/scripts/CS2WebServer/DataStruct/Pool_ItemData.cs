using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_ItemData
    {
        public static Dictionary<int,ItemData> itemDataDict = new Dictionary<int, ItemData>();

        /// <summary>
        /// key == playerID,value == itemDataInGameList
        /// </summary>
        public static Dictionary<string,List<ItemDataInGame>> itemDataInGameDict = new Dictionary<string, List<ItemDataInGame>> ();


        public static void saveItemData (string filePath)
        {
            FileStream fs = new FileStream(filePath + "\\ItemData.dat", FileMode.OpenOrCreate);

            BinaryFormatter bf = new BinaryFormatter();

            bf.Serialize(fs, itemDataDict);
            fs.Close();

            string str = string.Empty;
            foreach (int itemID in itemDataDict.Keys)
            {
                str += itemDataDict[itemID].itemID + "|" + itemDataDict[itemID].itemName + "|" + itemDataDict[itemID].descirbe + "|" + itemDataDict[itemID].price1 + "|" + itemDataDict[itemID].price2 + "|" + itemDataDict[itemID].price3 + "|" + itemDataDict[itemID].expTime + "\r\n";
            }


            File.WriteAllText(filePath + "\\ItemData.txt", str, Encoding.Unicode);
        }

        public static void readItemData (string filePath)
        {
            if (!File.Exists(filePath + "\\ItemData.dat"))
            {
                return;
            }
            FileStream fs = new FileStream(filePath + "\\ItemData.dat", FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter bf = new BinaryFormatter();

            itemDataDict = bf.Deserialize(fs) as Dictionary<int, ItemData>;
            fs.Close();
        }



        private static bool isPlayerDirInBase (string filePath, string playerID)
        {
            string baseFull = Path.GetFullPath(filePath + "\\");
            string dirFull = Path.GetFullPath(filePath + "\\" + playerID + "\\");
            return dirFull.Length > baseFull.Length && dirFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        public static void saveItemDataInGame (string filePath, string playerID, List<ItemDataInGame> itemDataInGameList)
        {
            if (!isPlayerDirInBase(filePath, playerID))
            {
                throw new ArgumentException("Invalid playerID", "playerID");
            }
            if (!Directory.Exists(filePath + "\\" + playerID))
            {
                Directory.CreateDirectory(filePath + "\\" + playerID);
            }
            FileStream fs = new FileStream(filePath + "\\" + playerID + "\\ItemDataInGame.dat", FileMode.OpenOrCreate);

            BinaryFormatter bf = new BinaryFormatter();

            if (itemDataInGameList.Count > 0)
            {
                bf.Serialize(fs, itemDataInGameList);
                if (itemDataInGameDict.ContainsKey(playerID))
                {
                    itemDataInGameDict[playerID] = itemDataInGameList;
                }
                else
                {
                    itemDataInGameDict.Add(playerID,itemDataInGameList);
                }
            }else
            {
                if (itemDataInGameDict.ContainsKey(playerID))
                {
                    itemDataInGameDict.Remove(playerID);
                }
                //如果道具列表没有数据则将文件删除
                fs.Close();
                File.Delete(filePath + "\\" + playerID + "\\ItemDataInGame.dat");
            }
            fs.Close();
        }

        public static void readItemDataInGame (string filePath ,string playerID)
        {
            if (!isPlayerDirInBase(filePath, playerID))
            {
                return;
            }
            if (!File.Exists(filePath + "\\" + playerID + "\\ItemDataInGame.dat"))
            {
                return;
            }
            FileStream fs = new FileStream(filePath + "\\" + playerID + "\\ItemDataInGame.dat", FileMode.Open, FileAccess.Read, FileShare.Read);

            BinaryFormatter bf = new BinaryFormatter();

            List<ItemDataInGame> itemDataInGameList = new List<ItemDataInGame>();
            itemDataInGameList = bf.Deserialize(fs) as List<ItemDataInGame>;
            fs.Close();
            if (itemDataInGameList.Count > 0)
            {
                if (itemDataInGameDict.ContainsKey(itemDataInGameList[0].playerID))
                {
                    itemDataInGameDict[itemDataInGameList[0].playerID] = itemDataInGameList;
                }
                else
                {
                    itemDataInGameDict.Add(itemDataInGameList[0].playerID, itemDataInGameList);
                }
            }
        }




    }
}
