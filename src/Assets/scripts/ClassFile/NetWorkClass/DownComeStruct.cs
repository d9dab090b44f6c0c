/*
 * Serializable data classes for room listings, server configuration, VIP levels and weapon stats,
 * several of which pack multiple values into one '|'-separated string. ServerConfigData also keeps
 * a shared static instance that can be written to and read back from an XML file named
 * ServerConfig.dat inside a given folder.
 */
using System;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class RoomVirData
    {
        /// <summary>
        /// Lobby thuoc server nao
        /// </summary>
        public byte lobbyID;

        public byte mapID;
        /// <summary>
        /// rOOM name
        /// </summary>
        public string roomName = string.Empty;
        /// <summary>
        /// số người
        /// </summary>
        public byte playerNumPercentage = 20;
    }


    [Serializable]
    public class ServerConfigData
    {
        public bool isNeedForceUpdateClient = false;

        public string mainServerIPAndPort = "127.0.0.1:5050";

        public int childServersNum = 1;
        /// <summary>
        /// server con nao
        /// </summary>
        public string childServersIPAndPort = "127.0.0.1:5050";
        /// <summary>
        /// ten cac server con
        /// </summary>
        public string childServersName = "金币区|一区|二区";

        public string webServerURL = "http://www.gameportal.example";
        /// <summary>
        /// Khu vực tải về tài nguyên
        /// </summary>
        public string cdnServersURL = "Xxxx|xxxxx|xxxx";
        /// <summary>
        /// Những kênh tham gia
        /// </summary>
        public string channelsName = "Xxxx|xxxxx|xxxx";

        public string channelsURL = "Xxxx|xxxxx|xxxx";
        /// <summary>
        /// version config
        /// </summary>
        public float version = 0.1f;

        public float checkPlayerNotPlayTimeNormal = 1f;

        public float checkPlayerNotPlayTimeGold = 1f;

        /// <summary>
        /// Pipe-separated like the other multi-value strings; the default holds three numbers.
        /// </summary>
        public string roomsNum = "15|25|30";

        /// <summary>
        /// Shared configuration that saveServerConfigData writes and readServerConfigData replaces;
        /// it holds the field defaults until a file is read.
        /// </summary>
        public static ServerConfigData _Instance = new ServerConfigData();

        public static void saveServerConfigData(string filePath)
        {
            // FileMode.Create overwrites any existing ServerConfig.dat, and XmlSerializer writes
            // the public fields of _Instance as XML.
            using (System.IO.FileStream serverConfigFile = new System.IO.FileStream(filePath + "/ServerConfig.dat", System.IO.FileMode.Create))
            {
                System.Xml.Serialization.XmlSerializer serverConfigSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ServerConfigData));
                serverConfigSerializer.Serialize(serverConfigFile, _Instance);
            }
        }

        public static void readServerConfigData(string filePath)
        {
            // A missing file leaves _Instance unchanged, so the defaults or previously loaded
            // values stay in effect.
            if (System.IO.File.Exists(filePath + "/ServerConfig.dat") == false)
            {
                return;
            }
            // Read access with FileShare.Read lets other readers open the file at the same time;
            // the deserialized object replaces _Instance as a whole.
            using (System.IO.FileStream serverConfigFile = new System.IO.FileStream(filePath + "/ServerConfig.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                System.Xml.Serialization.XmlSerializer serverConfigSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ServerConfigData));
                _Instance = serverConfigSerializer.Deserialize(serverConfigFile) as ServerConfigData;
            }
        }
    }

    [Serializable]
    public class VIPData
    {
        public byte vipLevel = 1;

        /// <summary>
        /// Several values in one pipe-separated string; the default holds four entries.
        /// </summary>
        public string vipOpenGuns = "3|4|5|6";
    }

    [Serializable]
    public class WeaponData
    {
        public int itemID;
        /// <summary>
        /// sat thuong xe
        /// </summary>
        public float damage = 1;
        /// <summary>
        /// luong tên max
        /// </summary>
        public int maxBullet = 1;
        /// <summary>
        /// Luong tên per myclip
        /// </summary>
        public int maxBulletPerClip = 1;

    }
}
