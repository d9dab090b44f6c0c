/*
 * Names the map IDs 0 to 8 as byte constants, matching the indices of the nine-entry map arrays in
 * GameConst.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace CS2WebServer.DataStruct
{
    public class GameConstData
    {
        public const byte MAP_ID_0 = 0;

        public const byte MAP_ID_1 = 1;

        public const byte MAP_ID_2 = 2;
        public const byte MAP_ID_3 = 3;
        public const byte MAP_ID_4 = 4;
        public const byte MAP_ID_5 = 5;
        public const byte MAP_ID_6 = 6;

        public const byte MAP_ID_7 = 7;
        public const byte MAP_ID_8 = 8;

    }
}
