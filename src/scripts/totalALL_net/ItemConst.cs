/// <summary>
/// Byte IDs for game items: 1 and 2 for the VIP entries, 3 to 14 for the named weapons, 15 to 18
/// for the commented special items, 19 to 21 for knives and 22 last. WEAPON_START_ID and
/// WEAPON_END_ID are 3 and 21, so a range test that includes both ends leaves out 22.
/// </summary>
public class ItemConst
{

    //游戏包含的69神器 1-21
    public const byte ITEM_VIP1 = 1;


    public const byte ITEM_VIP2 = 2;

    //游戏使用武器库武器 3-22
    public const byte ITEM_QSG92 = 3;
    public const byte ITEM_92F = 4;
    public const byte ITEM_AK47 = 5;
    public const byte ITEM_FNC = 6;
    public const byte ITEM_QBZ95 = 7;
    public const byte ITEM_DP = 8;
    public const byte ITEM_MG249 = 9;
    public const byte ITEM_MG42 = 10;
    public const byte ITEM_MP5 = 11;
    public const byte ITEM_P90 = 12;
    public const byte ITEM_VZ61 = 13;
    public const byte ITEM_XM1014 = 14;
    //水桶
    public const byte ITEM_FIRE_GUN = 15;
    //地雷
    public const byte ITEM_SHOU_LEI = 16;
    //闪光弹
    public const byte ITEM_SHAN_GUANG_DAN = 17;
    //灭火器
    public const byte ITEM_EXTIN_FIRE = 18;	
	
    public const byte ITEM_KNIFE1 = 19;
    public const byte ITEM_KNIFE2 = 20;
    public const byte ITEM_KNIFE3 = 21;


    public const byte ITEM_FANGDANYI = 22;

    //武器的起始ID和结束ID
    public const byte WEAPON_START_ID = 3;
    public const byte WEAPON_END_ID = 21;


}
