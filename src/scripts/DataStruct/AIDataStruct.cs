/*
 * Serializable AI settings: a per-map entry whose wait time and entry count default to 1, and a
 * global count of AI in use with a default total cap of 10000.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace CS2WebServer.DataStruct
{
    [Serializable]
    public class AIData
    {
        //ai地址
        public byte mapID;
        //AI等级
        public byte AILevel;
        //AI进入延迟进入房间时间
        public byte AIWaitTime = 1;
        public byte AIMaxNumWhenEnter = 1;
    }

    [Serializable]
    public class AIGolbeData
    {
        public int AINowUsedNum;
        public int AITotalMaxNum = 10000;
    }
}
