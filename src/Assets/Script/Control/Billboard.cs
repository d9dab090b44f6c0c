/*
 * Finds the server address, then talks to that server over HTTP through WWW coroutines: it uploads
 * a race record and reads back the player's rank, downloads one map's leaderboard, and fetches a
 * notice text. The public API methods only start coroutines and return nothing. Results land in
 * static fields and in totalALL_net statics when each request finishes, so callers must poll the
 * static error flags and arrays. A returned rank can also grant a one-time top-3, top-10 or top-30
 * money reward, stored in PlayerPrefs under keys prefixed with the login name.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Billboard : MonoBehaviour
{
    /// <summary>
    /// Static field initializers run in declaration order, so NOTICE_URL and BILLBOARD_URL are
    /// first built from this default; readWebIP rebuilds all three when the config file loads.
    /// </summary>
    public static string WEB_IP = "203.0.113.10:8083";
    public static string READ_IP_URL = "http://config.example/ttbcdWebIP.txt";
    public static string NOTICE_URL = "http://" + WEB_IP + "/notice_mm.txt";
    public static string BILLBOARD_URL = "http://" + WEB_IP + "/Billboard.aspx";

    /// <summary>
    /// = true意味着玩家的排名都显示失败
    /// </summary>
    public static bool isMyRankErr = false;
    /// <summary>
    /// = true意味着公告栏显示失败
    /// </summary>
    public static bool isBillboardErr = false;
    /// <summary>
    /// = true意味着公告显示失败
    /// </summary>
    public static bool isNoticeErr = false;

    
    MaskUIControl maskUIControl;

    /// <summary>
    /// Length of the whole raw notice string, separator and link part included, not of the
    /// displayed notice_01.
    /// </summary>
    public static int Notice_Length = 0;
    public static string noticeStr = string.Empty;
    /// <summary>
    /// Thirty fixed display slots filled by getBillboardByMapID; slot i holds the i-th server row,
    /// and slots past the last row are empty strings after a refresh.
    /// </summary>
    public static string[] Current_playerName = new string[30];
    public static string[] Current_time = new string[30];
    public static string[] Current_car_id = new string[30];
    /// <summary>
    /// billboard生成的时候使用的，一页上显示几行数据。
    /// </summary>
    public static int page_has_number = 5; 

    void Start()
    {
        // Needs an object tagged UIControlTag that carries MaskUIControl; postPlayerRecord uses it
        // for the rank dialog.
        maskUIControl = (MaskUIControl)GameObject.FindGameObjectWithTag("UIControlTag").GetComponent(typeof(MaskUIControl));

        // Requests started before this finishes still use the default address.
        StartCoroutine(readWebIP());
    }

    // Update is called once per frame
    void Update()
    {

    }



    IEnumerator readWebIP()
    {

        WWW www = new WWW(READ_IP_URL);
        yield return www;
        // On failure WEB_IP and both URLs keep their current values.
        if (www.error != null)
        {
            Debug.Log("read ip error :" + www.error);
        }
        else
        {
            // Trim strips surrounding whitespace and line breaks from the file so the host can be
            // placed inside URLs.
            WEB_IP = www.text.Trim();

            NOTICE_URL = "http://" + WEB_IP + "/notice_mm.txt";
            BILLBOARD_URL = "http://" + WEB_IP + "/Billboard.aspx";


            print("WEB_IP " + WEB_IP);
        }

    }


    /// <summary>
    /// Every parsed row of the latest refresh, with no 30-row cap; cleared at the start of each
    /// successful parse.
    /// </summary>
    public List<OnePlayerBillBoardData> playerNowBillboadList = new List<OnePlayerBillBoardData>();

    private System.Random rnd = new System.Random();

    /// <summary>
    /// 向Web服务器上传玩家数据,目前只有排名。
    /// </summary>
    /// <param name="recordStr">记录串</param>
    /// <returns></returns>
    IEnumerator postPlayerRecord(string recordStr)
    {

        // The flag is cleared only after this 2-second delay, so during the wait it still shows
        // the previous result.
        yield return new WaitForSeconds(2);
        isMyRankErr = false;

        WWWForm form = new WWWForm();
        form.AddField(string.Empty, recordStr);
        WWW www = new WWW(BILLBOARD_URL, form);
        yield return www;
        if (www.error != null)
        {
            Debug.Log("error myrank is :" + www.error);
            isMyRankErr = true;
        }
        else
        {
            Debug.Log("request myrank ok : " + www.text);
            // Any reply that contains "error" anywhere counts as a failure here.
            if (www.text.Contains("error"))
            {
                isMyRankErr = true;
                yield break;
            }
            // Expected reply "MyRank|mapID|rank"; for example "MyRank|2|4" gives map 2 and a shown
            // rank of 5, because 1 is added to the server value.
            string[] parStr = www.text.Trim().Split(new Char[] { '|' });
            if (parStr.Length != 3)
            {
                isMyRankErr = true;
                print("my rank error 1");
            }
            else if (parStr[0].Equals("MyRank"))
            {
                try
                {
                    int tempMapID = Convert.ToInt32(parStr[1]);
                    int tempMyRank = Convert.ToInt32(parStr[2]);
                    tempMyRank = tempMyRank + 1;
                    // Rewards are checked against the rank after the +1 adjustment.
                    check_top3_top10_top30(tempMyRank);
                    // mapID is used directly as an array index; an out-of-range ID throws and is
                    // caught below, which sets the error flag.
                    totalALL_net.currentRank_for_each_stage[tempMapID] = tempMyRank.ToString();
                    // Stored per login name and map, as the login name followed by
                    // "_currentRank_for_each_stage" and the map ID.
                    PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_currentRank_for_each_stage" + tempMapID, tempMyRank.ToString());
                    PlayerPrefs.Save();
                    isMyRankErr = false;
                    maskUIControl.showMaskTouchDismiss("恭喜您，在刚才的比赛中获得了世界第[ff0000]" + tempMyRank + "[-]的排名。\r\n\r\n:) 望您再接再厉，打败其他车手。\r\n\r\n改装赛车性能，能让赛车跑的更快。\r\n\r\n取胜最关键的还是您的车技。\r\n\r\n祝您早日制霸全球排行榜，赢得丰厚奖励。",false);

                }
                catch (Exception ex)
                {
                    isMyRankErr = true;
                    print("my rank error 2 " + ex.ToString());
                    
                }
            }
            else
            {
                isMyRankErr = true;
                print("my rank error 0");
            }
        }


    }


    IEnumerator getBillboardByMapID(int mapID)
    {

        // Cleared when the request starts, so a caller polling before it completes sees false.
        isBillboardErr = false;

        string getBillboardURL = BILLBOARD_URL + "?playerAction=refresh" + "&mapID=" + mapID;
        WWW www = new WWW(getBillboardURL);
        yield return www;
        if (www.error != null)
        {
            Debug.Log("error billboard is :" + www.error);
            isBillboardErr = true;
        }
        else
        {
            Debug.Log("request billboard ok : " + www.text);

            // Unlike the rank upload, only a reply that begins with "error" is treated as a
            // failure.
            if (www.text.StartsWith("error"))
            {
                isBillboardErr = true;
                yield break;
            }

            // Expected "Refresh|mapID|name,time,car|name,time,car|..."; every field from index 2
            // onward is one row.
            string[] parStr = www.text.Trim().Split(new Char[] { '|' });
            if (parStr.Length < 2)
            {
                isBillboardErr = true;
                Debug.Log("my rank error 1");
            }
            else if (parStr[0].Equals("Refresh"))
            {
                try
                {
                    int responseMapID = Convert.ToInt32(parStr[1]);
                    // The list and arrays are cleared before rows are parsed, so if a bad row
                    // throws, the rows before it stay stored.
                    playerNowBillboadList.Clear();
                    int temp_count = 0;
                    for (int index = 0; index < 30; index++)
                    {
                        Current_playerName[index] = string.Empty;
                        Current_time[index] = string.Empty;
                        Current_car_id[index] = string.Empty;
                    }
                    for (int i = 2; i < parStr.Length; i++)
                    {
                        string tmpData = parStr[i];
                        string[] tmpDataPar = tmpData.Split(new Char[] { ',' });
                        // A row with fewer than three comma fields, or a car ID outside 0 to 255,
                        // throws and lands in the catch.
                        OnePlayerBillBoardData tmpDataSingle = new OnePlayerBillBoardData(tmpDataPar[0], tmpDataPar[1], Convert.ToByte(tmpDataPar[2]));
                        playerNowBillboadList.Add(tmpDataSingle);

                        // Rows beyond the 30th go only into playerNowBillboadList.
                        if (temp_count < 30)
                        {
                            // The display arrays get a shortened name and a padded time, while the
                            // list keeps the raw values.
                            Current_playerName[temp_count] = change_name_format(tmpDataPar[0]);
                            Current_time[temp_count] = change_time_format(tmpDataPar[1]);
                            Current_car_id[temp_count] = tmpDataPar[2];
                        }
                        temp_count++;
                    }
                    isBillboardErr = false;

                }
                catch (Exception ex)
                {
                    isBillboardErr = true;
                    Debug.Log("my rank error 2 " + ex.ToString());
                }
            }
            else
            {
                isBillboardErr = true;
                Debug.Log("my rank error 3");
            }
        }
    }

    IEnumerator getNoticeFromWeb()
    {

        isNoticeErr = false;

        WWW www = new WWW(NOTICE_URL);
        yield return www;
        if (www.error != null)
        {
            Debug.Log("error billboard is :" + www.error);
            isNoticeErr = true;
        }
        else
        {
            noticeStr = www.text;
            print("noticeStr " + noticeStr);
            Split_noticeStr(noticeStr);
            // The notice object is created later by show_Notice, after Split_noticeStr has filled
            // the totalALL_net fields it reads.
            StartCoroutine(show_Notice());
            isNoticeErr = false;
        }
    }

    IEnumerator show_Notice()
    {
        // Two 2-second waits in a row, so about 4 seconds pass before the notice is created.
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);
        // Needs an object tagged ALL_game_SOUND that carries totalALL_net.
        GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL_net>().Instantiate_Notice();
    }

    void Split_noticeStr(string noticeStr)
    { 
        // Format is "text" or "text|second"; only fields 0 and 1 are read.
        string[] noticeStr_temp = noticeStr.Split(new Char[] { '|' });
        if (noticeStr_temp.Length == 1)
        {
            totalALL_net.notice_01 = noticeStr_temp[0];
            totalALL_net.notice_03_URL = string.Empty;
        }
        else if (noticeStr_temp[1].IndexOf("http") == -1)
        {
            // A second field without "http" is dropped from both the notice and the link.
            totalALL_net.notice_01 = noticeStr_temp[0];
            totalALL_net.notice_03_URL = string.Empty;
        }
        else
        {
            // Text and link are joined with no separator, so "A|httpB" gives notice_01 "AhttpB"
            // and notice_03_URL "httpB".
            totalALL_net.notice_01 = noticeStr_temp[0] + noticeStr_temp[1];
            totalALL_net.notice_03_URL = noticeStr_temp[1];
        }
        Notice_Length = noticeStr.Length;
    }

    #region API
    public void get_NoticeFromWeb()
    {
        StartCoroutine(getNoticeFromWeb());
    }


    /// <summary>
    /// 向Web服务器上传玩家数据,目前只有排名。
    /// </summary>
    /// <param name="postStr">记录串</param>
    public void post_your_Record(string postStr)
    {
        StartCoroutine(postPlayerRecord(postStr));
    }

    /// <summary>
    /// 获得全球冠军的排名
    /// </summary>
    /// <param name="map_id"></param>
    public void getBillboard_Record(int map_id)
    {
        StartCoroutine(getBillboardByMapID(map_id));
    }

    public string change_time_format(string str)
    {
        string[] tempString = str.Split(new Char[] { ':' });
        // Only the middle field is padded, so "1:5:23" becomes "1:05:23"; a one-character middle
        // field needs a third field after it.
        if (tempString[1].Length < 2)
        {
            tempString[1] = "0" + tempString[1];
            return tempString[0] + ":" + tempString[1] + ":" + tempString[2];
        }
        else
            return str;
    }

    public string change_name_format(string str)
    {
        string str_name = string.Empty;
        // For example "abcdefghi" becomes "abcdef..."; names of 6 or fewer characters come back
        // unchanged.
        if (str.Length > 6)
        {
            str_name = str.Substring(0, 6) + "...";
        }
        else
        {
            str_name = str;
        }
        return str_name;
    }

    private void check_top3_top10_top30(int rank)
    {
        // At most one tier pays per call: the best unclaimed tier the rank reaches. For example,
        // rank 2 with top3 already claimed but top10 not earns the top-10 150. Each tier pays
        // once, because its flag is set to 1 and saved.
        if (rank <= 3 && totalALL_net.top3 == 0)
        {
            StartCoroutine(show_achieve_type_01(28));
            totalALL_net.top3 = 1;
            totalALL_net.your_money += 200;
            // No Save here; the PlayerPrefs.Save in postPlayerRecord runs after this call and
            // writes these keys.
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_top3", 1);
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);

        }
        else if (rank <= 10 && totalALL_net.top10 == 0)
        {
            StartCoroutine(show_achieve_type_01(29));
            totalALL_net.top10 = 1;
            totalALL_net.your_money += 150;
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_top10", 1);
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        }
        else if (rank <= 30 && totalALL_net.top30 == 0)
        {
            StartCoroutine(show_achieve_type_01(30));
            totalALL_net.top30 = 1;
            totalALL_net.your_money += 100;
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_top30", 1);
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", String.Empty) + "_your_money", totalALL_net.your_money);
        }
    }

    private IEnumerator show_achieve_type_01(int show_type_value)
    {
        // Half-second delay, then the sign is shown through total_second on the ALL_game_SOUND
        // object.
        yield return new WaitForSeconds(0.5f);
        GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(show_type_value);
    }

    #endregion

}

/// <summary>
/// One leaderboard row as parsed from the server, with name and time left unformatted.
/// </summary>
public class OnePlayerBillBoardData
{

    public string playerName;
    public string time;
    public byte carID;

    public OnePlayerBillBoardData(string playerName, string time, byte carID)
    {
        this.playerName = playerName;
        this.time = time;
        this.carID = carID;
    }

}
