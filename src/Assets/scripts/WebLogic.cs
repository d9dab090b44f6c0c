/*
 * Runs the client's startup loading and all of its account requests through Unity's WWW
 * coroutines. Start tries each base server in turn for a text file that names the config host.
 * From that host it reads a notice and a line-based server config, and Update hides the loading
 * mask and shows the login panel once all three reads have succeeded. The static flags and
 * timestamps are the state shared by Update, the start methods and the coroutines. The account
 * requests all target webServerURL from the parsed config, so that config read must have completed
 * first; their coroutines check that the first response line's value is "1" and then copy fields
 * by fixed line index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CS2WebServer.DataStruct;

/// <summary>
/// The load flags and timers are static, so they can be read without a reference to this component
/// and they keep their values across scene loads. The UI controllers are instance fields.
/// </summary>
public class WebLogic : MonoBehaviour {

    
	public GameObject panel_notice;
	public UILabel lab_notice;
	
	/// <summary>
	/// Base server roots, tried in array order. tryDownloadIPCount picks the next one, and
	/// "/ttbcdSIP.txt" is appended to it.
	/// </summary>
	public string[] baseWebServerForIP;
	
	/// <summary>
	/// Number of base server requests issued since the last success or reset. It serves as the
	/// index of the next server and is compared with the array length to decide when every server
	/// has been tried.
	/// </summary>
	public static int tryDownloadIPCount = 0;
	/// <summary>
	/// Time.time of the last base server request, used for the 6-second gap between attempts.
	/// </summary>
	public static float lastCheckDownloadIPTime=0.0f;
	
	/// <summary>
	/// Once true, startDownloadBaseIP stops issuing requests. It is also one of the three
	/// conditions Update waits for.
	/// </summary>
	public static bool isDowloadBaseIPOK = false;
	
	/// <summary>
	/// Trimmed, URL-unescaped body of the base server file. It is the root URL for both the notice
	/// file and the server config file.
	/// </summary>
	public static string baseConfigSIP = string.Empty;
	
	
	//BaseConfig
	public static bool isDowloadSConfigOK = false;
    public static bool isNeedShowNewNotice = false;
    public static string noticeContent = string.Empty;
    
	//time
    public static float lastCheckNoticeTime = 0.0f;
    /// <summary>
    /// Time.time of the last server config request, compared against 10 seconds.
    /// </summary>
    public static float lastCheckGSConfigTime = 0.0f;

    /// <summary>
    /// Raised only after every config line has been parsed. It is cleared on a failed read and by
    /// both reset methods.
    /// </summary>
    public static bool isReadGSConfigSuccess=false;
    /// <summary>
    /// Set by any notice response that comes back without error. While it is true, Update polls the
    /// notice every 20 minutes. A failed read clears it, which stops the polling until
    /// resetReadGameServerConfig.
    /// </summary>
    public static bool isReadNoticeSuccess=false;
	
	/// <summary>
	/// Written only by WaitForWWWLogin: true on status "1", false on any other status. A network
	/// error leaves it unchanged.
	/// </summary>
	public static bool isLoginSuccess = false;
    
    public DialogControl dialogControl;
    public LoginUIControl loginUIControl;
	public MaskUIControl maskUIControl;
	
	public GameObject panel_login;
	public GameObject panel_modifyName;
	
	/// <summary>
	/// Makes Update's mask dismissal and login panel reveal happen a single time.
	/// resetDownloadBaseIP clears it so they can happen again after a full reload.
	/// </summary>
	private bool isDismissMask=false;
	
	/// <summary>
	/// Receives sucess_into_Game from WaitFor_GetMyCarsInfo.
	/// </summary>
	public Panel_login panel___login;
	
	
	void Start () {
		// Keeps this component, and the coroutines it started, alive across scene loads, so the
		// static progress and pending requests carry over.
		DontDestroyOnLoad(this);
		
		maskUIControl.showMask("服务器基础数据加载中",true);
		
		// A true quickCheck bypasses the 6-second throttle, so the first server is requested
		// immediately.
		startDownloadBaseIP(true);
		panel_login.SetActive(false);	
	}

    /// <summary>
    /// Runs every frame. While no base server has answered, this retries the next server at most
    /// every 6 seconds, even while an earlier request is still pending. Once every entry has been
    /// tried, it does nothing.
    /// </summary>
    void Update()
    {
		startDownloadBaseIP(false);
		
		// Notice polling only runs after a first successful read. startReadNotice itself enforces
		// the 20-minute interval, so calling it every frame is cheap.
		if(isReadNoticeSuccess)
        {
			startReadNotice(false);
		}
		
		// All three loads must have succeeded, and isDismissMask turns this into a single
		// transition from the loading mask to the login panel.
		if(isDowloadBaseIPOK && isReadNoticeSuccess && isReadGSConfigSuccess && !isDismissMask)
		{
			maskUIControl.dismissMask();
			
			panel_login.SetActive(true);

			isDismissMask=true;
		}
		
		if(isDowloadBaseIPOK && isReadNoticeSuccess && !isReadGSConfigSuccess)
		{
		}
    }
	
	/// <summary>
	/// Issues at most one request per call, and advances the counter before the response arrives.
	/// Example with three servers: index 0 is requested at t=0 (count 1), index 1 at t≥6 (count 2),
	/// index 2 at t≥12 (count 3); after that no further attempt is made until resetDownloadBaseIP.
	/// </summary>
	public void startDownloadBaseIP(bool quickCheck)
	{
		if(!isDowloadBaseIPOK)
		{
			//每6秒最多重新连接一次
			if((Time.time - lastCheckDownloadIPTime) >= 6.0f || quickCheck)
			{
                // Once count reaches the array length, nothing is sent. The error dialog in
                // WaitForWWWDownloadBaseIP relies on this same comparison.
                if (tryDownloadIPCount < baseWebServerForIP.Length)
                {
					WWW www = new WWW(baseWebServerForIP[tryDownloadIPCount]+"/ttbcdSIP.txt");
					StartCoroutine(WaitForWWWDownloadBaseIP(www));
				
					// The timestamp is taken when the request is sent, not when it finishes, so
					// the 6-second gap runs from the send.
					lastCheckDownloadIPTime = Time.time;
					tryDownloadIPCount++;
                }
			}
		}
	}
	
	/// <summary>
	/// Restarts the whole load from the first base server. It clears dialog state and the config
	/// flag, and re-arms the one-time mask dismissal.
	/// </summary>
	public void resetDownloadBaseIP()
	{
		isDowloadBaseIPOK=false;
		tryDownloadIPCount=0;
		// Backdating the last attempt by 10 seconds makes the 6-second check pass at once, so the
		// Update calls also retry without waiting.
		lastCheckDownloadIPTime = Time.time - 10.0f;
		
		DialogControl.dialogST = DialogControl.DIALOG_ST_NONE;
		isDismissMask=false;
		isReadGSConfigSuccess = false;
		
		startDownloadBaseIP(true);
	}
	
	IEnumerator WaitForWWWDownloadBaseIP(WWW www)
	{
		yield return www;
		
		// A failed server lets the next one be tried if the throttle allows. The error dialog and
		// mask removal only happen once the counter shows that every server has been requested.
		if (www.error != null)
		{
			startDownloadBaseIP(false);
			isDowloadBaseIPOK=false;
			
			if(tryDownloadIPCount>=baseWebServerForIP.Length)
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BASEIP;
				dialogControl.showReadBaseIPErrDialog();
				
				maskUIControl.dismissMask();
			}
		}
		else
		{
			isDowloadBaseIPOK=true;
			// A success restarts the counter at the first server.
			tryDownloadIPCount = 0;
			
			// The body is trimmed and then URL-unescaped. The result becomes the root URL for the
			// notice and config files.
			baseConfigSIP = WWW.UnEscapeURL(www.text.Trim());

			// Uses a quick check, so both files are requested immediately instead of waiting for
			// their timers.
			startReadGameServerConfig(true);
		}
	}
	
	/// <summary>
	/// Both reads share the same quickCheck. The notice is requested first, but the two responses
	/// can complete in either order.
	/// </summary>
	public void startReadGameServerConfig(bool quickCheck)
	{
		startReadNotice(quickCheck);
		startReadGameServerBasicConfig(quickCheck);
	}
	
	public void resetReadGameServerConfig()
	{
		// Without a loaded base server there is no config root, so this falls back to the full
		// reload.
		if(!isDowloadBaseIPOK)
		{
			resetDownloadBaseIP();
			return;
		}
		
		DialogControl.dialogST = DialogControl.DIALOG_ST_NONE;
		maskUIControl.dismissMask();
		// Both flags are cleared so that Update's condition must be met again by the fresh
		// responses.
		isReadNoticeSuccess=false;
		isReadGSConfigSuccess = false;
		
		startReadGameServerConfig(true);
		
		maskUIControl.showMask("服务器基础数据加载中",true);
	}
	
    /// <summary>
    /// Requests the notice whenever 1200 seconds (20 minutes) have passed or a quick check is asked
    /// for. The timestamp is reset on every request.
    /// </summary>
    public void startReadNotice(bool isQuickCheck)
    {
        if ((Time.time - lastCheckNoticeTime) >= 1200.0f || isQuickCheck)//20分钟检测一次
        {
			// Request URL is the base root from baseConfigSIP followed by "/notice_mm.txt".
			WWW www = new WWW(baseConfigSIP+"/notice_mm.txt");
			StartCoroutine(WaitForWWWReadNotice(www));
			
			lastCheckNoticeTime = Time.time;
		}
	}

	public void startReadGameServerBasicConfig(bool isQuickCheck)
    {
		// Throttled to one request per 10 seconds unless a quick check is requested.
		if((Time.time - lastCheckGSConfigTime) >= 10.0f || isQuickCheck)
		{
			WWW www = new WWW(baseConfigSIP+"/GetServerConfig.txt");
			StartCoroutine(WaitForWWWReadGameServerConfig(www));
			
			lastCheckGSConfigTime = Time.time;
		}
	}
	
	/// <summary>
	/// Only success or failure is recorded; the notice body is not read here. On failure it shows
	/// the server config error dialog with the notice state, and it removes the loading mask.
	/// </summary>
	IEnumerator WaitForWWWReadNotice(WWW www)
    {
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_NOTICE;
			dialogControl.showReadServerConfigErrDialog();
            isReadNoticeSuccess = false;
			
			maskUIControl.dismissMask();
			
		}
		else
		{
            isReadNoticeSuccess = true;
		}
    }

	/// <summary>
	/// The body is split into lines in fixed order: 0 main server, 1 child count, 2 child list, 3
	/// child names, 4 webServerURL, 5 CDN URLs, 6–7 channels, 8 version, 9 force-update flag, 10–11
	/// the two timing values, 12 rooms. It reads lines up to index 12. A new ServerConfigData
	/// instance replaces the previous one.
	/// </summary>
	IEnumerator WaitForWWWReadGameServerConfig(WWW www)
    {
        yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_SCONFIG;
			dialogControl.showReadServerConfigErrDialog();
			
			isReadGSConfigSuccess = false;
			
			maskUIControl.dismissMask();
			
		}
		else
		{
			string[] tmpStr = Tools.splitStrByLine(www.text);
			
			ServerConfigData._Instance = new ServerConfigData();
			ServerConfigData._Instance.mainServerIPAndPort = tmpStr[0].Trim();
			ServerConfigData._Instance.childServersNum = System.Convert.ToInt32(tmpStr[1].Trim());
			ServerConfigData._Instance.childServersIPAndPort = tmpStr[2].Trim();
			
			ServerConfigData._Instance.childServersName = tmpStr[3].Trim();
			
			ServerConfigData._Instance.webServerURL = tmpStr[4].Trim();
			
			ServerConfigData._Instance.cdnServersURL = tmpStr[5].Trim();
			
			ServerConfigData._Instance.channelsName = tmpStr[6].Trim();
			ServerConfigData._Instance.channelsURL = tmpStr[7].Trim();
			
			// Invariant culture makes a value such as "1.5" parse the same way on any device
			// locale.
			ServerConfigData._Instance.version = System.Convert.ToSingle(tmpStr[8].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			// Only the exact text "1" turns force update on; any other value turns it off.
			if(tmpStr[9].Trim().Equals("1"))
			{
				ServerConfigData._Instance.isNeedForceUpdateClient = true;
			}
			else
			{
				ServerConfigData._Instance.isNeedForceUpdateClient = false;
			}
			
			ServerConfigData._Instance.checkPlayerNotPlayTimeNormal = System.Convert.ToSingle(tmpStr[10].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			ServerConfigData._Instance.checkPlayerNotPlayTimeGold = System.Convert.ToSingle(tmpStr[11].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			
			ServerConfigData._Instance.roomsNum = tmpStr[12].Trim();
			
			isReadGSConfigSuccess=true;
			
			//child server
			GameConst.LIST_CHILD_SERVER_IP.Clear();
			GameConst.LIST_CHILD_SERVER_PORT.Clear();
			string[] tmpServerIPAndPorts = ServerConfigData._Instance.childServersIPAndPort.Split('|');
			for(int i=0;i<tmpServerIPAndPorts.Length;i++)
			{
				if(tmpServerIPAndPorts[i].Contains(":"))
				{
					// IP and port are added together, which keeps the two lists index-aligned.
					string[] tmpAry = tmpServerIPAndPorts[i].Trim().Split(':');
					GameConst.LIST_CHILD_SERVER_IP.Add(tmpAry[0]);
					GameConst.LIST_CHILD_SERVER_PORT.Add(System.Convert.ToInt32(tmpAry[1]));
				}
			}
            // The force-update dialog needs both a version that differs from GAME_NOW_VERSION and
            // the force flag. A different version without the flag continues normally. The
            // comparison is an exact float match.
            if (ServerConfigData._Instance.version != GameConst.GAME_NOW_VERSION && ServerConfigData._Instance.isNeedForceUpdateClient)
            {
                DialogControl.dialogST = DialogControl.DIALOG_VERSION_OLD;
                dialogControl.showNewVersionNeedForceUpdate();
            }
        }
    }
	
	
	//////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// //////////////////////////Login Modify Reg
	/// </summary>
	//////////////////////////////////////////////////////////////////////////
	
	//密码放在POST的表单里发送, 不放在网址里
	WWWForm pwdForm(string playerLoginPwd)
	{
		// Supplying a form makes WWW send the request as a POST. startModifyPwd adds a second
		// field to this same form.
		WWWForm form = new WWWForm();
		form.AddField("playerLoginPwd", playerLoginPwd);
		return form;
	}
	
	public void startLogin(string playerLoginName,string playerLoginPwd)
    {
		// Only the login name goes in the query string, escaped. The password travels in the form.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/Login.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWLogin(www));
	}
	
	/// <summary>
	/// The whole body is URL-unescaped before it is split into lines, and each field is taken with
	/// Tools.getLineValue. The layout is: 0 status, 1–6 id, login name, password, nickname, email,
	/// phone, 7 quick-registration flag, 8–14 gold, silver, the three extra balances, score and
	/// kill points.
	/// </summary>
	IEnumerator WaitForWWWLogin(WWW www)
    {
		yield return www;
		
		if (www.error != null)
		{
			maskUIControl.dismissMask();
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_LOGIN;
			dialogControl.showLoginErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBaiscInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerName = Tools.getLineValue(tmpStrs[4].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.Email = Tools.getLineValue(tmpStrs[5].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.Tel = Tools.getLineValue(tmpStrs[6].Trim()).Trim();
				
				// The nickname is saved and then read back into totalALL_net.player_name. The
				// "Player" default would only be used if the key were missing.
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBaiscInfo.playerName);
				PlayerPrefs.Save();
				totalALL_net.player_name = PlayerPrefs.GetString("ttbcd_PlayerNickName", "Player");
				
				if(Tools.getLineValue(tmpStrs[7].Trim()).Trim().Equals("1"))
				{
					GamePlayerInfo.myBaiscInfo.isQuickReg = true;
				}
				else
				{
					GamePlayerInfo.myBaiscInfo.isQuickReg = false;
				}
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[8].Trim()));
				GamePlayerInfo.myChildGameInfo.silverMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[9].Trim()));
				// The silver balance is also mirrored into totalALL_net.temp_your_money.
				totalALL_net.temp_your_money = GamePlayerInfo.myChildGameInfo.silverMoney;
				
				GamePlayerInfo.myChildGameInfo.moneyEx1 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[10].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx2 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[11].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx3 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[12].Trim()));
				
				GamePlayerInfo.myChildGameInfo.score = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[13].Trim()));
				GamePlayerInfo.myChildGameInfo.killPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[14].Trim()));
				
				// The server's copy of the credentials is pushed into the login UI before the
				// success handler runs.
				loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBaiscInfo.playerLoginName, GamePlayerInfo.myBaiscInfo.playerLoginPwd);
				isLoginSuccess=true;
                loginUIControl.loginSuccess_new_02();
                
				maskUIControl.dismissMask();
			}
			else
			{
				// A status other than "1" shows the same dialog as a network error.
				isLoginSuccess=false;
                DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_LOGIN;
                dialogControl.showLoginErrDialog();
				maskUIControl.dismissMask();
			}
		}
	}
	
	/// <summary>
	/// Uses the same endpoint and response layout as startLogin. It only refreshes GamePlayerInfo
	/// and the nickname pref, with no dialog, mask or UI change.
	/// </summary>
	public void startGetMySelfInfo(string playerLoginName,string playerLoginPwd)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/Login.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWGetMySelfInfo(www));
	}
	
	/// <summary>
	/// Network errors and non-"1" statuses are both ignored here. Unlike login, totalALL_net is not
	/// updated.
	/// </summary>
	IEnumerator WaitForWWWGetMySelfInfo(WWW www)
    {
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBaiscInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerName = Tools.getLineValue(tmpStrs[4].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.Email = Tools.getLineValue(tmpStrs[5].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.Tel = Tools.getLineValue(tmpStrs[6].Trim()).Trim();
				
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBaiscInfo.playerName);
				PlayerPrefs.Save();
				print("GamePlayerInfo.myBaiscInfo.playerName "+GamePlayerInfo.myBaiscInfo.playerName);
				
				if(Tools.getLineValue(tmpStrs[7].Trim()).Trim().Equals("1"))
				{
					GamePlayerInfo.myBaiscInfo.isQuickReg = true;
				}
				else
				{
					GamePlayerInfo.myBaiscInfo.isQuickReg = false;
				}
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[8].Trim()));
				GamePlayerInfo.myChildGameInfo.silverMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[9].Trim()));
				
				GamePlayerInfo.myChildGameInfo.moneyEx1 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[10].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx2 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[11].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx3 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[12].Trim()));
				
				GamePlayerInfo.myChildGameInfo.score = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[13].Trim()));
				GamePlayerInfo.myChildGameInfo.killPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[14].Trim()));
				
			}
		}
	}

    public void startReg(string playerLoginName, string playerLoginPwd, string playerName)
    {
		// Both the login name and the nickname are escaped into the query string.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/reg.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&playerName="+WWW.EscapeURL(playerName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWReg(www));
	}
	
	IEnumerator WaitForWWWReg(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_REG;
			dialogControl.showQuickRegErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
                loginUIControl.setPlayerLoginNameAndLoginPwd(Tools.getLineValue(tmpStrs[1].Trim()), Tools.getLineValue(tmpStrs[2].Trim()));
				
				GamePlayerInfo.myBaiscInfo.playerLoginName = Tools.getLineValue(tmpStrs[1].Trim());
				GamePlayerInfo.myBaiscInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[2].Trim());
				GamePlayerInfo.myBaiscInfo.playerName = loginUIControl.input_regNickName.value.Trim();
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBaiscInfo.playerName);
				PlayerPrefs.Save();
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_REG;
				dialogControl.showQuickRegOKDialog(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,GamePlayerInfo.myBaiscInfo.playerName);

			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_REG;
				dialogControl.showQuickRegErrDialog();
			}
		}
	}
	
	public void startQuickReg()
    {
		// Has no query and no form, so it is sent as a plain GET.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/quickReg.aspx");
		StartCoroutine(WaitForWWWQuickReg(www));
	}
	
	/// <summary>
	/// The layout on status "1" is: 1 id, 2 login name, 3 password, 4 nickname, 5 gold, 6 silver.
	/// </summary>
	IEnumerator WaitForWWWQuickReg(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_QUICK_REG;
			dialogControl.showQuickRegErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBaiscInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBaiscInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				// The whole body was already unescaped once; this second pass decodes any escaping
				// still left inside the nickname field.
				GamePlayerInfo.myBaiscInfo.playerName = WWW.UnEscapeURL(Tools.getLineValue(tmpStrs[4].Trim()).Trim());
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[5].Trim()).Trim());
				GamePlayerInfo.myChildGameInfo.silverMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[6].Trim()).Trim());
				
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBaiscInfo.playerName);
				PlayerPrefs.Save();
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_QUICKREG;
				dialogControl.showQuickRegOKDialog_02___no_Name(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd,GamePlayerInfo.myBaiscInfo.playerName);
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_QUICK_REG;
				dialogControl.showQuickRegErrDialog();
			}
		}
	}
	
	public void startModifyName(string playerLoginName,string playerLoginPwd,string playerNewName)
	{
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/modifyName.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&playerNewName="+WWW.EscapeURL(playerNewName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWModifyName(www));
	}
	
	/// <summary>
	/// Results are shown as a 3-second mask message rather than a dialog. A status other than "1"
	/// gets its own message.
	/// </summary>
	IEnumerator WaitForWWWModifyName(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_NAME;
			maskUIControl.showMask("昵称修改失败",false,3.0f);
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBaiscInfo.playerName = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBaiscInfo.playerName);
				PlayerPrefs.Save();
				
				// The stored credentials are re-sent to the login UI; the name change does not
				// alter them.
				loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBaiscInfo.playerLoginName,GamePlayerInfo.myBaiscInfo.playerLoginPwd);
				
				dialogControl.handle_after_suc___Name_nickname();
				
			}
			else
			{
				maskUIControl.showMask("您的昵称与其他玩家重复,请重新输入.",false,3.0f);
			}
		}
	}
	
	public void startModifyPwd(string playerLoginName,string playerLoginPwd,string playerNewPwd)
    {
		// The form carries the current password and the new one.
		WWWForm form = pwdForm(playerLoginPwd);
		form.AddField("playerNewPwd", playerNewPwd);
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/modifyPwd.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName), form);
		StartCoroutine(WaitForWWWModifyPwd(www));
	}
	
	IEnumerator WaitForWWWModifyPwd(WWW www)
	{
		yield return www;
		if (www.error != null)
		{
            print("err = " + www.error.ToString());
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_PWD;
			dialogControl.showModifyPwdErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBaiscInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				
                loginUIControl.setPlayerLoginNameAndLoginPwd(loginUIControl.input_LoginName.value.Trim(), GamePlayerInfo.myBaiscInfo.playerLoginPwd);
				
                dialogControl.showModifyPwdOKDialog();
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_MODIFY_PWD;
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_PWD;
				dialogControl.showModifyPwdErrDialog();
			}
		}
	}
	
	public void startAddKillPoints(string playerLoginName,string playerLoginPwd,int killpoints)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/addKillPoints.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&killPoints="+killpoints, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWAddKillPoints(www));
	}
	
	IEnumerator WaitForWWWAddKillPoints(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myChildGameInfo.killPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[1].Trim()).Trim());
			}
		}
	}
	
	public void startAddDeadPoints(string playerLoginName,string playerLoginPwd,int deadPoints)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/addDeadPoints.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&deadPoints="+deadPoints, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWAddDeadPoints(www));
	}
	
	IEnumerator WaitForWWWAddDeadPoints(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myChildGameInfo.deadPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[1].Trim()).Trim());
			}
		}
	}
	
	public void startOnPassMonsterWave(string playerLoginName,string playerLoginPwd,int wave)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/passMonsterWave.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&wave="+wave, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWOnPassMonsterWave(www));
		
	}
	
	IEnumerator WaitForWWWOnPassMonsterWave(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myChildGameInfo.silverMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[1].Trim()).Trim());
			}
		}
	}
	
	public void startGetBillboard(string playerLoginName)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/getBillboard.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName));
		StartCoroutine(WaitForWWWGetBillboard(www));
	}
	
	IEnumerator WaitForWWWGetBillboard(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				string billboardStr = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				int rank = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[2].Trim()).Trim())+1;

			}
		}
	}
	
	public void startGetSelfItemInfo(string playerLoginName,string playerLoginPwd)
    {
		// The response is parsed by WaitForWWWGetSelfItemInfo.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/getPlayerItemList.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWGetSelfItemInfo(www));

	}
	
	/// <summary>
	/// On failure, only dialogST is set and no dialog is opened.
	/// </summary>
	IEnumerator WaitForWWWGetSelfItemInfo(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_GET_SELF_ITEM_INFO;
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myItemList.Clear();
				
				string myItemStr = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				string[] tmpItemsData = myItemStr.Split('|');
				for(int i=0;i<tmpItemsData.Length;i++)
				{
					string[] oneItemsData = tmpItemsData[i].Split(',');
					
					ItemDataInGame itemDataInGame = new ItemDataInGame();
					itemDataInGame.itemID = System.Convert.ToInt32(oneItemsData[0].Trim());
					itemDataInGame.buyItemStartTime = System.Convert.ToDateTime(oneItemsData[1].Trim());
					itemDataInGame.buyItemEndTime = System.Convert.ToDateTime(oneItemsData[2].Trim());
					
					GamePlayerInfo.myItemList.Add(itemDataInGame);
					
				}
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_GET_SELF_ITEM_INFO;

			}
		}
	}
	
	public void startGetOtherPlayerInformation(string playerName)
    {
		// Looked up by nickname, with no password form, so this is a plain GET.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/getPlayerBasicInfo.aspx?playerName="+WWW.EscapeURL(playerName));
		StartCoroutine(WaitForWWWGetOtherPlayerInformation(www));
		
	}
	
	IEnumerator WaitForWWWGetOtherPlayerInformation(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_GET_OTHER_INFO;
		}
		else
		{
			// The layout is: 1 id, 2 nickname, 3–7 gold, silver and the three extra balances, 8
			// score, 9 kill points, 10 dead points. It fills the otherPlayer structures and never
			// touches the player's own data.
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.otherPlayerBaiscInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.otherPlayerBaiscInfo.playerName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				
				GamePlayerInfo.otherPlayerChildGameInfo.goldenMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[3].Trim()).Trim());
				GamePlayerInfo.otherPlayerChildGameInfo.silverMoney = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[4].Trim()).Trim());
				
				GamePlayerInfo.otherPlayerChildGameInfo.moneyEx1 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[5].Trim()).Trim());
				GamePlayerInfo.otherPlayerChildGameInfo.moneyEx2 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[6].Trim()).Trim());
				GamePlayerInfo.otherPlayerChildGameInfo.moneyEx3 = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[7].Trim()).Trim());
				
				GamePlayerInfo.otherPlayerChildGameInfo.score = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[8].Trim()).Trim());
				GamePlayerInfo.otherPlayerChildGameInfo.killPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[9].Trim()).Trim());
				GamePlayerInfo.otherPlayerChildGameInfo.deadPoint = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[10].Trim()).Trim());
			}
		}
	}
	
	public void startBuyItemWithYXB(string playerLoginName,string playerLoginPwd,int itemID)
    {
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/YXBBuyItem.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&itemID="+itemID, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWBuyItemWithYXB(www));
	}
	
	IEnumerator WaitForWWWBuyItemWithYXB(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BUY_ITEM_YXB;
			dialogControl.showBuyItemResultDialogFailed();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myItemList.Clear();
				
				string myItemStr = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				string[] tmpItemsData = myItemStr.Split('|');
				for(int i=0;i<tmpItemsData.Length;i++)
				{
					string[] oneItemsData = tmpItemsData[i].Split(',');
					
					ItemDataInGame itemDataInGame = new ItemDataInGame();
					itemDataInGame.itemID = System.Convert.ToInt32(oneItemsData[0].Trim());
					itemDataInGame.buyItemStartTime = System.Convert.ToDateTime(oneItemsData[1].Trim());
					itemDataInGame.buyItemEndTime = System.Convert.ToDateTime(oneItemsData[2].Trim());
					
					GamePlayerInfo.myItemList.Add(itemDataInGame);
				}
				
				int newItemID = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[2].Trim()).Trim());
				
				int YXB = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[3].Trim()).Trim());
				
				GamePlayerInfo.myChildGameInfo.silverMoney = YXB;
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_BUY_ITEM_YXB;
				dialogControl.showBuyItemResultDialog(newItemID);
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BUY_ITEM_YXB;
				dialogControl.showBuyItemResultDialogFailed();
			}
		}
	}
	
	public void startBuyItemWithKOB(string playerLoginName,string playerLoginPwd,int itemID)
	{
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/KOBBuyItem.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&itemID="+itemID, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWBuyItemWithKOB(www));
	}
	
	IEnumerator WaitForWWWBuyItemWithKOB(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BUY_ITEM_KOB;
			dialogControl.showBuyItemResultDialogFailed();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myItemList.Clear();
				
				string myItemStr = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				string[] tmpItemsData = myItemStr.Split('|');
				for(int i=0;i<tmpItemsData.Length;i++)
				{
					string[] oneItemsData = tmpItemsData[i].Split(',');
					
					ItemDataInGame itemDataInGame = new ItemDataInGame();
					itemDataInGame.itemID = System.Convert.ToInt32(oneItemsData[0].Trim());
					itemDataInGame.buyItemStartTime = System.Convert.ToDateTime(oneItemsData[1].Trim());
					itemDataInGame.buyItemEndTime = System.Convert.ToDateTime(oneItemsData[2].Trim());
					
					GamePlayerInfo.myItemList.Add(itemDataInGame);
				}
				
				int newItemID = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[2].Trim()).Trim());
				
				int KOB = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[3].Trim()).Trim());
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = KOB;
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_BUY_ITEM_KOB;
				dialogControl.showBuyItemResultDialog(newItemID);
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BUY_ITEM_KOB;
				dialogControl.showBuyItemResultDialogFailed();
			}
		}
	}
	
	public void startKOBExchangeYXB(string playerLoginName,string playerLoginPwd,int KOB)
	{
		// The gold amount to convert goes in the query string.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL+"/KOBExchangeYXB.aspx?playerLoginName="+WWW.EscapeURL(playerLoginName)+"&KOB="+KOB, pwdForm(playerLoginPwd));
		StartCoroutine(WaitForWWWKOBExchangeYXB(www));
	}
	
	IEnumerator WaitForWWWKOBExchangeYXB(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_KOB_EXCHANGE_YXB;
			dialogControl.showKOBExchangeYXBResult(false);
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if(Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				int KOB = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[1].Trim()));
				int YXB = System.Convert.ToInt32(Tools.getLineValue(tmpStrs[2].Trim()));
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = KOB;
				GamePlayerInfo.myChildGameInfo.silverMoney = YXB;
				
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_KOB_EXCHANGE_YXB;
				dialogControl.showKOBExchangeYXBResult(true);
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_KOB_EXCHANGE_YXB;
				dialogControl.showKOBExchangeYXBResult(false);
			}
		}
	}
	
    
    /// <summary>
    /// 汽车购买
    /// </summary>
    /// <param name="playerLoginName"></param>
    /// <param name="playerLoginPwd"></param>
    /// <param name="itemID"></param>
	public void start_BuyCar(string playerLoginName, string playerLoginPwd, string itemID)
    {
		// itemID is a string here, so it is escaped like the login name.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/YXBBuyCar.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&itemID=" + WWW.EscapeURL(itemID), pwdForm(playerLoginPwd));
		StartCoroutine(WaitFor_BuyCar(www));
	}
	
	IEnumerator WaitFor_BuyCar(WWW www)
	{
		yield return www;
		
		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
            {
			}
		}
	}
    /// <summary>
    /// 地图购买
    /// </summary>
    /// <param name="playerLoginName"></param>
    /// <param name="playerLoginPwd"></param>
    /// <param name="itemID"></param>
	public void start_BuyMap(string playerLoginName, string playerLoginPwd, string itemID)
    {
         
        WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/YXBBuyMap.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&itemID=" + WWW.EscapeURL(itemID), pwdForm(playerLoginPwd));
		StartCoroutine(WaitFor_BuyMap(www));
	}
	
	IEnumerator WaitFor_BuyMap(WWW www)
	{
		yield return www;

		if (www.error != null)
		{
			DialogControl.dialogST = 20;
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
			}
		}
	}
    /// <summary>
    /// 改装汽车
    /// </summary>
    /// <param name="playerLoginName"></param>
    /// <param name="playerLoginPwd"></param>
    /// <param name="itemID"></param>
	public void start_ModifyCar(string playerLoginName, string playerLoginPwd, string itemID, string gaizhuangID, string size)
    {

        // All four query values are escaped, including size.
        WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/YXBGaiZhuang.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&itemID=" + WWW.EscapeURL(itemID) + "&gaizhuangID=" + WWW.EscapeURL(gaizhuangID) + "&size=" + WWW.EscapeURL(size), pwdForm(playerLoginPwd));
		StartCoroutine(WaitFor_ModifyCar(www));
	}
	
	IEnumerator WaitFor_ModifyCar(WWW www)
	{
		yield return www;

		if (www.error != null)
		{
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
            if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
            {
			}
		}
	}
    
    /// <summary>
    /// 获取我的汽车信息
    /// </summary>
    /// <param name="playerLoginName"></param>
    /// <param name="playerLoginPwd"></param>
	public void start_GetMyCarsInfo(string playerLoginName, string playerLoginPwd)
    {
		// The response is parsed by WaitFor_GetMyCarsInfo.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/GetMyCarsInfo.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName), pwdForm(playerLoginPwd));
		StartCoroutine(WaitFor_GetMyCarsInfo(www));
	}
	
	/// <summary>
	/// sucess_into_Game runs on a network error, on a non-"1" status, and after parsing, so
	/// entering the game does not depend on this response.
	/// </summary>
	IEnumerator WaitFor_GetMyCarsInfo(WWW www)
	{
		yield return www;

		if (www.error != null)
		{
            panel___login.sucess_into_Game();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
            {
                string[] big_string = tmpStrs[1].Split(',');
                // Slot 1 is forced to 1, and slot i takes element i-1 for i from 2 up to the
                // element count. Example: "1|0|1" gives slot 2 = 0 and slot 3 = 1; element 0 is
                // not read, and slot 0 is never written.
                string[] small_string_of_1st = big_string[0].Split('|');
                totalALL_net.temp_yourCar_has_Bought[1] = 1;
                for (int i = 2; i <= small_string_of_1st.Length; i++)
                {
                    totalALL_net.temp_yourCar_has_Bought[i] = int.Parse(small_string_of_1st[i - 1]);
                }

                // Map ownership follows the same rule as cars, with slot 1 forced to 1.
                string[] small_string_of_2nd = big_string[1].Split('|');
                totalALL_net.temp_Map_has_Bought[1] = 1;
                for (int i = 2; i <= small_string_of_2nd.Length; i++)
                {
                    totalALL_net.temp_Map_has_Bought[i] = int.Parse(small_string_of_2nd[i - 1]);
                }

                // The stats section is split on '/', and exactly nine entries are read into slots
                // 1 to 9.
                string[] small_string_of_3rd = big_string[2].Split('/');

                List<string[]> listInfo = new List<string[]>();
                for (int i = 1; i <= 9; i++)
                {
                    listInfo.Add(small_string_of_3rd[i - 1].Split('|'));
                }
                for (int i = 1; i <= 9; i++)
                {
                    // Each entry is "torque|maxSpeed|volume|NO2|throttle". For example,
                    // "300|180|5|2|7" sets torque 300, maximum speed 180, volume 5, NO2 speed 2
                    // and throttle 7 for that slot.
                    totalALL_net.temp_Car_Torque[i] = int.Parse(listInfo[i - 1][0]);
                    totalALL_net.temp_Car_MaxSpeed[i] = int.Parse(listInfo[i - 1][1]);
                    totalALL_net.temp_Car_Volume[i] = int.Parse(listInfo[i - 1][2]);
                    totalALL_net.temp_Car_NO2_Speed[i] = int.Parse(listInfo[i - 1][3]);
                    totalALL_net.temp_Car_Throttle[i] = int.Parse(listInfo[i - 1][4]);
                }

                panel___login.sucess_into_Game();
			}
			else
			{
                panel___login.sucess_into_Game();
            }
		}
	}
}
