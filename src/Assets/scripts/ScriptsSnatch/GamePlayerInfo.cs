using System.Collections.Generic;
using CS2WebServer.DataStruct;
/// <summary>
/// Class dule lieu ingame
/// </summary>
public class GamePlayerInfo
{
    /// <summary>
    /// Basic info player
    /// </summary>
    public static PlayerBasicInfo myBaiscInfo = new PlayerBasicInfo();
    /// <summary>
    /// Info tru
    /// </summary>
    public static PlayerChildGameInfo myChildGameInfo = new PlayerChildGameInfo();
    /// <summary>
    /// Item tru
    /// </summary>
    public static List<ItemDataInGame> myItemList = new List<ItemDataInGame>();
    /// <summary>
    /// weapon tru
    /// </summary>
    public static List<ItemDataInGame> myWeaponsList = new List<ItemDataInGame>();
    /// <summary>
    /// User khac
    /// </summary>
    public static PlayerBasicInfo otherPlayerBaiscInfo = new PlayerBasicInfo();

    public static PlayerChildGameInfo otherPlayerChildGameInfo = new PlayerChildGameInfo();
}
