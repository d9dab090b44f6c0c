/*
 * Holds two pieces of static state: the table of items the server sells, seeded in code with an id
 * and a name for each ItemConst entry, and each player's list of in-game items keyed by playerID.
 * The item table is saved to ItemData.dat plus a pipe-separated UTF-16 ItemData.txt and is read
 * back only from the .dat, so the seeded table is replaced only when that file exists. Each
 * player's list lives in a subfolder named after playerID. Both per-player methods first check
 * through isPlayerDirInBase that this subfolder resolves inside filePath. Saving a list also
 * updates itemDataInGameDict, and saving an empty list deletes that player's file instead.
 */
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
        //游戏道具表 (ItemConst), 服务器出售的道具
        public static Dictionary<int,ItemData> itemDataDict = new Dictionary<int, ItemData>()
        {
            { ItemConst.ITEM_VIP1, new ItemData { itemID = ItemConst.ITEM_VIP1, itemName = "VIP1" } },
            { ItemConst.ITEM_VIP2, new ItemData { itemID = ItemConst.ITEM_VIP2, itemName = "VIP2" } },
            { ItemConst.ITEM_QSG92, new ItemData { itemID = ItemConst.ITEM_QSG92, itemName = "QSG92" } },
            { ItemConst.ITEM_92F, new ItemData { itemID = ItemConst.ITEM_92F, itemName = "92F" } },
            { ItemConst.ITEM_AK47, new ItemData { itemID = ItemConst.ITEM_AK47, itemName = "AK47" } },
            { ItemConst.ITEM_FNC, new ItemData { itemID = ItemConst.ITEM_FNC, itemName = "FNC" } },
            { ItemConst.ITEM_QBZ95, new ItemData { itemID = ItemConst.ITEM_QBZ95, itemName = "QBZ95" } },
            { ItemConst.ITEM_DP, new ItemData { itemID = ItemConst.ITEM_DP, itemName = "DP" } },
            { ItemConst.ITEM_MG249, new ItemData { itemID = ItemConst.ITEM_MG249, itemName = "MG249" } },
            { ItemConst.ITEM_MG42, new ItemData { itemID = ItemConst.ITEM_MG42, itemName = "MG42" } },
            { ItemConst.ITEM_MP5, new ItemData { itemID = ItemConst.ITEM_MP5, itemName = "MP5" } },
            { ItemConst.ITEM_P90, new ItemData { itemID = ItemConst.ITEM_P90, itemName = "P90" } },
            { ItemConst.ITEM_VZ61, new ItemData { itemID = ItemConst.ITEM_VZ61, itemName = "VZ61" } },
            { ItemConst.ITEM_XM1014, new ItemData { itemID = ItemConst.ITEM_XM1014, itemName = "XM1014" } },
            { ItemConst.ITEM_FIRE_GUN, new ItemData { itemID = ItemConst.ITEM_FIRE_GUN, itemName = "水桶" } },
            { ItemConst.ITEM_SHOU_LEI, new ItemData { itemID = ItemConst.ITEM_SHOU_LEI, itemName = "地雷" } },
            { ItemConst.ITEM_SHAN_GUANG_DAN, new ItemData { itemID = ItemConst.ITEM_SHAN_GUANG_DAN, itemName = "闪光弹" } },
            { ItemConst.ITEM_EXTIN_FIRE, new ItemData { itemID = ItemConst.ITEM_EXTIN_FIRE, itemName = "灭火器" } },
            { ItemConst.ITEM_KNIFE1, new ItemData { itemID = ItemConst.ITEM_KNIFE1, itemName = "KNIFE1" } },
            { ItemConst.ITEM_KNIFE2, new ItemData { itemID = ItemConst.ITEM_KNIFE2, itemName = "KNIFE2" } },
            { ItemConst.ITEM_KNIFE3, new ItemData { itemID = ItemConst.ITEM_KNIFE3, itemName = "KNIFE3" } },
            { ItemConst.ITEM_FANGDANYI, new ItemData { itemID = ItemConst.ITEM_FANGDANYI, itemName = "防弹衣" } },
        };

        /// <summary>
        /// key == playerID,value == itemDataInGameList
        /// </summary>
        public static Dictionary<string,List<ItemDataInGame>> itemDataInGameDict = new Dictionary<string, List<ItemDataInGame>> ();


        /// <summary>
        /// Only the .dat file is read back later; the .txt written below is a readable copy of the
        /// same table.
        /// </summary>
        public static void saveItemData (string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/ItemData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, itemDataDict);
            }

            string str = string.Empty;
            // Each line has seven fields in the order id, name, describe, three prices and
            // expTime, in dictionary enumeration order. A field with no value prints as an empty
            // string between pipes.
            foreach (int itemID in itemDataDict.Keys)
            {
                str += itemDataDict[itemID].itemID + "|" + itemDataDict[itemID].itemName + "|" + itemDataDict[itemID].descirbe + "|" + itemDataDict[itemID].price1 + "|" + itemDataDict[itemID].price2 + "|" + itemDataDict[itemID].price3 + "|" + itemDataDict[itemID].expTime + "\r\n";
            }


            File.WriteAllText(filePath + "/ItemData.txt", str, Encoding.Unicode);
        }

        public static void readItemData (string filePath)
        {
            if (!File.Exists(filePath + "/ItemData.dat"))
            {
                return;
            }
            using (FileStream fs = new FileStream(filePath + "/ItemData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();

                // On success the seeded table is discarded and the file's table takes its place. A
                // type mismatch stores null.
                itemDataDict = bf.Deserialize(fs) as Dictionary<int, ItemData>;
            }
        }



        /// <summary>
        /// This returns true only when the player folder, after full-path resolution, lies strictly
        /// below the base folder.
        /// </summary>
        private static bool isPlayerDirInBase (string filePath, string playerID)
        {
            // The trailing slash makes the prefix test match whole folder names, so a sibling such
            // as base folder name plus extra letters does not pass.
            string baseFull = Path.GetFullPath(filePath + "/");
            string dirFull = Path.GetFullPath(filePath + "/" + playerID + "/");
            // The check compares ignoring case. For example, a playerID of "../x" resolves outside
            // filePath and fails StartsWith. A playerID that resolves to the base folder itself
            // gives equal lengths and fails the length test.
            return dirFull.Length > baseFull.Length && dirFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Callers must pass a non-null list. The same list instance is stored in
        /// itemDataInGameDict, so later changes to it by the caller show up there too.
        /// </summary>
        public static void saveItemDataInGame (string filePath, string playerID, List<ItemDataInGame> itemDataInGameList)
        {
            // An invalid playerID throws here, before any folder or file is created.
            // readItemDataInGame returns silently in the same case.
            if (!isPlayerDirInBase(filePath, playerID))
            {
                throw new ArgumentException("Invalid playerID", "playerID");
            }
            // The folder is created on first save so the FileStream below can open its file.
            if (!Directory.Exists(filePath + "/" + playerID))
            {
                Directory.CreateDirectory(filePath + "/" + playerID);
            }
            using (FileStream fs = new FileStream(filePath + "/" + playerID + "/ItemDataInGame.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                // A non-empty list is both written to disk and put into the dictionary under the
                // playerID argument, replacing any earlier list.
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
                    // For an empty list the player's entry is dropped from memory and the file
                    // just opened or created is removed, so no empty-list file is left on disk.
                    if (itemDataInGameDict.ContainsKey(playerID))
                    {
                        itemDataInGameDict.Remove(playerID);
                    }
                    //如果道具列表没有数据则将文件删除
                    fs.Close();
                    // The stream was closed just above, so this method no longer holds the file
                    // open when deleting it. The using block's later Dispose on the closed stream
                    // has no further effect.
                    File.Delete(filePath + "/" + playerID + "/ItemDataInGame.dat");
                }
            }
        }

        /// <summary>
        /// Results go only into itemDataInGameDict; nothing is returned. A missing file or an
        /// invalid playerID leaves the dictionary unchanged.
        /// </summary>
        public static void readItemDataInGame (string filePath ,string playerID)
        {
            if (!isPlayerDirInBase(filePath, playerID))
            {
                return;
            }
            if (!File.Exists(filePath + "/" + playerID + "/ItemDataInGame.dat"))
            {
                return;
            }
            using (FileStream fs = new FileStream(filePath + "/" + playerID + "/ItemDataInGame.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();

                List<ItemDataInGame> itemDataInGameList = new List<ItemDataInGame>();
                // The empty list created on the line above is replaced at once by the deserialized
                // one. If the file holds another type, the result is null.
                itemDataInGameList = bf.Deserialize(fs) as List<ItemDataInGame>;
                // An empty stored list adds nothing, so an existing dictionary entry for that
                // player stays as it was.
                if (itemDataInGameList.Count > 0)
                {
                    // The key comes from the first item's playerID, not from the playerID
                    // argument. The entry therefore lands under whatever player the file's own
                    // data names.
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
}
