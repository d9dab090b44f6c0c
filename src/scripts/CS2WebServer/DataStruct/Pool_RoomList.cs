/*
 * Keeps three static room lists, one per lobby, and saves each one to its own lobbyN RoomList.dat
 * with BinaryFormatter. It then writes matching pipe-separated UTF-16 .txt files through
 * saveLobbyListToTxt. readAllLobbyList loads the three .dat files in lobby order and stops at the
 * first missing file, so the lists after that point keep their current contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Text;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class Pool_RoomList
    {
        /// <summary>
        /// The three lists are handled identically; only the file name differs, lobby1RoomList
        /// through lobby3RoomList.
        /// </summary>
        public static List<RoomVirData> lobby1RoomList = new List<RoomVirData>();
        public static List<RoomVirData> lobby2RoomList = new List<RoomVirData>();
        public static List<RoomVirData> lobby3RoomList = new List<RoomVirData>();


        public static void saveAllLobbyList(string filePath)
        {

            // Each list goes to its own file in a separate using block, so each stream is closed
            // before the next file is opened.
            using (FileStream fs = new FileStream(filePath + "/lobby1RoomList.dat", FileMode.OpenOrCreate))
            {
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, lobby1RoomList);
            }

            using (FileStream fs = new FileStream(filePath + "/lobby2RoomList.dat", FileMode.OpenOrCreate))
            {
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, lobby2RoomList);
            }

            using (FileStream fs = new FileStream(filePath + "/lobby3RoomList.dat", FileMode.OpenOrCreate))
            {
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, lobby3RoomList);
            }

            // The text copies are written after all three .dat files and reflect the same
            // in-memory lists.
            saveLobbyListToTxt(filePath);

            
        }

        /// <summary>
        /// Load order matters because of the early returns. For example, if lobby2RoomList.dat is
        /// missing, lobby1 is loaded but lobby2 and lobby3 are left untouched even if lobby3's file
        /// exists.
        /// </summary>
        public static void readAllLobbyList(string filePath)
        {
            // A missing lobby1 file skips all three loads.
            if (!File.Exists(filePath + "/lobby1RoomList.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/lobby1RoomList.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // A type mismatch leaves this list null after the as cast; the same holds for the
                // other two loads below.
                lobby1RoomList = bf.Deserialize(fs) as List<RoomVirData>;
            }

            if (!File.Exists(filePath + "/lobby2RoomList.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/lobby2RoomList.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                lobby2RoomList = bf.Deserialize(fs) as List<RoomVirData>;
            }

            if (!File.Exists(filePath + "/lobby3RoomList.dat"))
            {
                return;
            }

            using (FileStream fs = new FileStream(filePath + "/lobby3RoomList.dat", FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                lobby3RoomList = bf.Deserialize(fs) as List<RoomVirData>;
            }
        }

        /// <summary>
        /// This method is public and can also be called on its own to refresh the .txt files from
        /// memory without touching the .dat files.
        /// </summary>
        public static void saveLobbyListToTxt (string filePath)
        {
            string str = string.Empty;

            for (int i = 0 ; i < lobby1RoomList.Count ; i++)
            {
                // Each room becomes one CRLF-ended line of lobbyID, roomName, mapID and
                // playerNumPercentage. An empty list produces an empty file.
                str += lobby1RoomList[i].lobbyID + "|" + lobby1RoomList[i].roomName + "|" + lobby1RoomList[i].mapID + "|" + lobby1RoomList[i].playerNumPercentage + "\r\n";
            }


            File.WriteAllText(filePath + "/lobby1RoomList.txt", str, Encoding.Unicode);

            // The buffer is reset between lobbies so each file holds only its own rooms.
            str = string.Empty;
            for (int i = 0; i < lobby2RoomList.Count; i++)
            {
                str += lobby2RoomList[i].lobbyID + "|" + lobby2RoomList[i].roomName + "|" + lobby2RoomList[i].mapID + "|" + lobby2RoomList[i].playerNumPercentage + "\r\n";
            }


            File.WriteAllText(filePath + "/lobby2RoomList.txt", str, Encoding.Unicode);

            str = string.Empty;
            for (int i = 0; i < lobby3RoomList.Count; i++)
            {
                str += lobby3RoomList[i].lobbyID + "|" + lobby3RoomList[i].roomName + "|" + lobby3RoomList[i].mapID + "|" + lobby3RoomList[i].playerNumPercentage + "\r\n";
            }


            File.WriteAllText(filePath + "/lobby3RoomList.txt", str, Encoding.Unicode);
        }
    }
}
