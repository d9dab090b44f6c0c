/*
 * Keeps the AI settings per int id and one global AI record in static fields, and moves them to
 * and from the folder given as filePath. Each save writes a BinaryFormatter .dat file, which the
 * matching read method loads back, plus a pipe-separated UTF-16 .txt copy that nothing here reads.
 * A read returns quietly when its .dat file is absent and leaves the current static value in
 * place.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_AI
    {
        /// <summary>
        /// The int key is not written to AIData.txt; each line holds only the record's mapID and
        /// three settings.
        /// </summary>
        public static Dictionary<int,AIData> aiDataDict = new Dictionary<int, AIData> ();

        public static AIGolbeData aiGolbeData = new AIGolbeData();

        public static void saveAIData (string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/AIData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                // The whole dictionary is serialized as one object graph, so readAIData gets keys
                // and values back together.
                bf.Serialize(fs, aiDataDict);
            }

            string str = string.Empty;
            foreach (int id in aiDataDict.Keys)
            {
                str += aiDataDict[id].mapID + "|" + aiDataDict[id].AILevel + "|" + aiDataDict[id].AIWaitTime + "|" + aiDataDict[id].AIMaxNumWhenEnter + "\r\n";
            }


            File.WriteAllText (filePath + "/AIData.txt",str,Encoding.Unicode);
        }

        public static void readAIData (string filePath)
        {
            if (!File.Exists(filePath + "/AIData.dat"))
            {
                return;
            }


            using (FileStream fs = new FileStream(filePath + "/AIData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();


                // This replaces the static reference rather than refilling the old dictionary, so
                // code still holding the previous instance keeps the old data. If the stream holds
                // another type, the as cast stores null.
                aiDataDict = bf.Deserialize(fs) as Dictionary<int, AIData>;
            }
        }


        public static void saveAIGolbeData(string filePath)
        {
            using (FileStream fs = new FileStream(filePath + "/AIGolbeData.dat", FileMode.OpenOrCreate))
            {

                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, aiGolbeData);
            }

            string str = string.Empty;
            // The record is written as two values with no line ending; a total of 20 with 5 used
            // gives 20|5.
            str = aiGolbeData.AITotalMaxNum + "|" + aiGolbeData.AINowUsedNum;

            File.WriteAllText(filePath + "/AIGolbeData.txt", str, Encoding.Unicode);
        }

        public static void readAIGolbeData(string filePath)
        {
            if (!File.Exists(filePath + "/AIGolbeData.dat"))
            {
                return;
            }
            using (FileStream fs = new FileStream(filePath + "/AIGolbeData.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                BinaryFormatter bf = new BinaryFormatter();


                // As with aiDataDict, a mismatched type in the file leaves aiGolbeData null after
                // the as cast.
                aiGolbeData = bf.Deserialize(fs) as AIGolbeData;
            }
        }



    }
}
