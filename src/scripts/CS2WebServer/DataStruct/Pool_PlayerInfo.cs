/*
 * Keeps two shared lookups keyed by player ID: one holds each player's basic info, the other their
 * child-game info. Both are static, so every caller works on the same two dictionaries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System;

namespace CS2WebServer.DataStruct
{
    /// <summary>
    /// Serialization covers only instance fields, so the static dictionaries below are not part of
    /// a serialized instance. They exist once for the whole application domain.
    /// </summary>
    [Serializable]
    public class Pool_PlayerInfo
    {
        /// <summary>
        /// Key == playerID,Value == PlayerBasicInfo
        /// </summary>
        public static Dictionary<string, PlayerBasicInfo> playersBasicInfoDict = new Dictionary<string, PlayerBasicInfo>();

        /// <summary>
        /// Key == playerID, Value == PlayerChildGameInfo
        /// </summary>
        public static Dictionary<string, PlayerChildGameInfo> playersChildGameInfo = new Dictionary<string, PlayerChildGameInfo>();
    }
}
