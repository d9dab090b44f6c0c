/*
 * Keeps weapon stats keyed by int id in a static dictionary and saves them to WeaponData.dat with
 * BinaryFormatter, plus a pipe-separated UTF-16 WeaponData.txt. readWeaponData restores the
 * dictionary from the .dat and does nothing when the file is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_Weapon
    {
        /// <summary>
        /// The key is not written to the text file; each line uses the record's own itemID instead.
        /// </summary>
        public static Dictionary<int, WeaponData> weaponDataDict = new Dictionary<int, WeaponData>();

        public static void saveWeaponData(string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/WeaponData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, weaponDataDict);
            }

            string str = string.Empty;
            foreach (int id in weaponDataDict.Keys)
            {
                // The fields are itemID, damage, maxBullet and maxBulletPerClip, in dictionary
                // enumeration order. For example, 5|30|90|30.
                str += weaponDataDict[id].itemID + "|" + weaponDataDict[id].damage + "|" + weaponDataDict[id].maxBullet + "|" + weaponDataDict[id].maxBulletPerClip + "\r\n";
            }


            File.WriteAllText(filePath + "/WeaponData.txt", str, Encoding.Unicode);
        }

        public static void readWeaponData(string filePath)
        {
            if (!File.Exists(filePath + "/WeaponData.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/WeaponData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();


                // The static reference is swapped for the loaded dictionary, and a type mismatch
                // stores null.
                weaponDataDict = bf.Deserialize(fs) as Dictionary<int, WeaponData>;
            }
        }
    }
}
