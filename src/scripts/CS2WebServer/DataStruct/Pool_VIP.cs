/*
 * Keeps the VIP level list in a static field and saves it to VIPData.dat with BinaryFormatter,
 * plus a UTF-16 VIPData.txt. readVIPData restores the list from the .dat when it exists and
 * otherwise leaves the list unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_VIP
    {
        public static List<VIPData> vipList = new List<VIPData>();


        public static void saveVIPData(string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/VIPData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, vipList);
            }

            string str = string.Empty;
            for (int i = 0; i < vipList.Count; i++)
            {
                str += vipList[i].vipLevel + "," + vipList[i].vipOpenGuns + "\r\n";
            }

            File.WriteAllText(filePath + "/VIPData.txt", str, Encoding.Unicode);
        }

        public static void readVIPData(string filePath)
        {
            if (!File.Exists(filePath + "/VIPData.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/VIPData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();


                // This replaces the static list; a type mismatch stores null.
                vipList = bf.Deserialize(fs) as List<VIPData>;
            }
        }

    }



}
