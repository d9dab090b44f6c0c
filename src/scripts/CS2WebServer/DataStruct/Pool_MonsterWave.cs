/*
 * Keeps the ordered list of monster wave settings in one static field. saveMonsterWaveData writes
 * it to MonsterWaveData.dat with BinaryFormatter and to a pipe-separated UTF-16
 * MonsterWaveData.txt. readMonsterWaveData restores the list from the .dat only, and keeps the
 * current list when that file is missing.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_MonsterWave
    {
        /// <summary>
        /// List order is kept through save and load, and the text file writes one line per wave in
        /// this same order.
        /// </summary>
        public static List<MonsterOneWaveData> monsterWaveDataList = new List<MonsterOneWaveData>();

        public static void saveMonsterWaveData (string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/MonsterWaveData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, monsterWaveDataList);
            }

            string str = string.Empty;
            for (int i = 0; i < monsterWaveDataList.Count; i++)
            {
                // Each line holds eleven fields: wave level and time, damage, life and speed of
                // both monster kinds, goldenMoney, monster1Rate and createMNumByPlayerNum, then
                // CRLF.
                str += monsterWaveDataList[i].waveLevel + "|" + monsterWaveDataList[i].waveTime + "|" + monsterWaveDataList[i].monster1Damage + "|" + monsterWaveDataList[i].monster1Life + "|" + monsterWaveDataList[i].monster1Speed + "|" + monsterWaveDataList[i].monster2Damage + "|" + monsterWaveDataList[i].monster2Life + "|" + monsterWaveDataList[i].monster2Speed + "|" + monsterWaveDataList[i].goldenMoney + "|" + monsterWaveDataList[i].monster1Rate + "|" + monsterWaveDataList[i].createMNumByPlayerNum + "\r\n";
            }

            File.WriteAllText(filePath + "/MonsterWaveData.txt", str, Encoding.Unicode);
        }
        
        public static void readMonsterWaveData(string filePath)
        {
            if (!File.Exists(filePath + "/MonsterWaveData.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/MonsterWaveData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();


                // The static reference is replaced, so earlier holders of the old list do not see
                // the loaded one. A type mismatch stores null.
                monsterWaveDataList = bf.Deserialize(fs) as List<MonsterOneWaveData>;
            }
        }


    }



}
