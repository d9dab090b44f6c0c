/*
 * Drives the front end, from the first launch and the splash to the login, registration, dialogs,
 * help and the server notice. It does this through GameRun's command lines and checks the lines
 * the game reports ("on:", "off:", "label", "scene:", "url:") and the objects' state. Failures are
 * forced by pointing a download address at a local port nothing listens on; pointing it back at
 * GameRun.BaseUrl then checks the retry path. Some statics survive GameRun.Start, so tests set
 * them directly: DownLoadAndCheckObb.isSmallPackage, WebLogic's download flags and
 * IAPTools.quDaoID. The private has_show_notice is set through reflection.
 */
using System.Net;
using System.Net.Sockets;
using StandIn;
using UnityEngine;
using Xunit;

// Front end (JOBS.md F1..F10): first launch, splash, server data, login, registration, dialogs, help/about/quit, notice.
public class FrontEndTests
{
	// An address on 127.0.0.1 that nothing listens on.
	static string DeadUrl()
	{
		// Port 0 makes the system pick a free port. Stopping the listener straight away leaves an
		// address where connections are refused.
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return "http://127.0.0.1:" + port;
	}

	/// <summary>
	/// Reads the text currently held by the UIInput on the named object.
	/// </summary>
	static string Value(string input) { return Engine.FindAny(input).GetComponent<UIInput>().value; }

	// ---- F1, F2: first launch download, splash slideshow

	[Fact]
	public void FirstLaunchShowsTheErrorPictureAndATapRetries()
	{
		GameRun.Start();
		// Set before the scene loads so the scene starts on the download path.
		DownLoadAndCheckObb.isSmallPackage = true;
		Engine.LoadScene(FrontScenes.First);
		DownLoadAndCheckObb obb = Engine.FindAny("DownLoadAndCheckObb").GetComponent<DownLoadAndCheckObb>();
		// The download list is replaced after the scene loads and before any game time passes, so
		// the first attempt goes to the dead address.
		obb.checkURLS = new[] { DeadUrl() + "/obblist.txt" };
		GameRun.Do("wait 2");
		Assert.True(GameRun.Saw("on: img_updatingErr"), GameRun.Dump());
		// After a failed download the splash scene must not load.
		Assert.False(GameRun.Saw("scene: splash_scene_01"));

		// With the working address in place, one tap retries. The game then shows the updating and
		// init pictures, loads the splash and stores isLoadFileComplete as 1.
		obb.checkURLS = new[] { GameRun.BaseUrl + "/obblist.txt" };
		GameRun.Do("tap", "wait 2");
		Assert.True(GameRun.Saw("on: img_updating") && GameRun.Saw("on: img_initGame"), GameRun.Dump());
		Assert.True(GameRun.Saw("scene: splash_scene_01"));
		Assert.Equal(1, PlayerPrefs.GetInt("isLoadFileComplete", 0));
	}

	[Fact]
	public void SplashShowsTenPicturesOnePerTapThenLoadsTheMenu()
	{
		GameRun.Start();
		Engine.LoadScene("splash_scene_01");
		GameRun.Do("wait 2");   // "touch to continue" blinks, the wheels spin
		// "off" followed later by "on" shows the label blinks, not just that it appeared once.
		int off = GameRun.Lines.IndexOf("off: touchScreen_continue");
		Assert.True(off >= 0 && GameRun.Lines.LastIndexOf("on: touchScreen_continue") > off, GameRun.Dump());
		// Any non-zero angle shows the wheels turned during the two seconds.
		Assert.NotEqual(0f, Engine.FindAny("Wheels_01").transform.eulerAngles.z);
		// Each tap shows the next picture, named with two digits from 01 to 10.
		for (int i = 1; i <= 10; i++)
		{
			GameRun.Do("tap");
			Assert.True(GameRun.Saw("on: splash_pics_" + i.ToString("00")), GameRun.Dump());
		}
		Assert.False(GameRun.Saw("on: loading"));
		// The eleventh tap starts the loading picture. "frames 2" gives the menu scene load a
		// frame to happen.
		GameRun.Do("tap", "frames 2");
		Assert.True(GameRun.Saw("on: loading") && GameRun.Saw("scene: chooseMap__03_yes_commit"), GameRun.Dump());
	}

	// ---- F3: server data behind the mask; the error dialog's confirm retries

	[Fact]
	public void ServerDataErrorShowsTheDialogAndConfirmRetries()
	{
		GameRun.Start();
		// These statics keep earlier tests' values across GameRun.Start, so they are reset to make
		// the base-data download run from its first try.
		WebLogic.isDowloadBaseIPOK = false;
		WebLogic.tryDownloadIPCount = 0;
		Engine.LoadScene("chooseMap__03_yes_commit");
		WebLogic web = Engine.FindAny("webLogicObj").GetComponent<WebLogic>();
		web.baseWebServerForIP = new[] { DeadUrl() };
		GameRun.Do("wait 2");
		Assert.True(GameRun.Saw("label lab_maskContent: 服务器基础数据加载中 ."), GameRun.Dump());
		Assert.True(GameRun.Saw("label lab_content: 加载数据失败") && GameRun.Saw("on: panel_Dialog"), GameRun.Dump());
		// After the failed download the login panel stays hidden.
		Assert.False(GameRun.Saw("on: Panel_login"));

		web.baseWebServerForIP = new[] { GameRun.BaseUrl };
		// The culture is switched to one that writes a decimal comma and restored in finally, so
		// later tests run under the original culture even if the click throws.
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");   // a device writing 3,3
		try { GameRun.Do("click uiControlObj clickDialogConfirm", "wait 2"); }
		finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
		Assert.True(GameRun.Saw("on: Panel_login"), GameRun.Dump());
		Assert.True(WebLogic.isDowloadBaseIPOK && WebLogic.isReadGSConfigSuccess);
		// The version arrives as "3.3"; reading it as 3.3 under the comma culture shows the parse
		// does not depend on the device's culture.
		Assert.Equal(3.3f, CS2WebServer.DataStruct.ServerConfigData._Instance.version);   // the server's "3.3", this client's version
	}

	// ---- F4: log in; the account is remembered and filled in next time

	[Fact]
	public void LogInRemembersThisAccountAndFillsItInNextTime()
	{
		GameRun.Start();
		string a = GameRun.NewName("fa"), b = GameRun.NewName("fb");
		GameRun.ToLogin();
		GameRun.Register(a, "pa");
		GameRun.Register(b, "pb");
		// Logging in as a, though b was registered last, must store a's login name in PlayerPrefs.
		GameRun.Do("type input_loginName " + a, "type input_loginPwd pa", "click Panel_login btn_enter_into_game", "wait 5");
		Assert.True(GameRun.Saw("on: Panel_chooseMap") && GameRun.Saw("label label_money: 1000"), GameRun.Dump());
		Assert.Equal(a, PlayerPrefs.GetString("playerLoginName", ""));   // this account's PlayerPrefs keys, not the last registered one's

		// Restart keeps the PlayerPrefs file, so the remembered login name and password fill the
		// fields.
		GameRun.Restart();
		GameRun.ToLogin();
		Assert.Equal(a, Value("input_loginName"));
		Assert.Equal("pa", Value("input_loginPwd"));
		// "type" with no text empties the password field. The login is then refused with the
		// empty-field message and the map screen stays closed.
		GameRun.Do("type input_loginPwd", "click Panel_login btn_enter_into_game", "wait 1");
		Assert.True(GameRun.Saw("label lab_maskContent: 输入框不能为空."), GameRun.Dump());
		Assert.False(GameRun.Saw("on: Panel_chooseMap"));
	}

	// ---- F5, F6, F7: registration, quick registration with a nickname, password change

	[Fact]
	public void RegistrationRefusesAnEmptyFieldAndItsBackButtonReturns()
	{
		GameRun.Start();
		string a = GameRun.NewName("fr");
		GameRun.ToLogin();
		GameRun.Do("click Panel_login btn___go_to_register", "type input_regLoginName " + a, "type input_regLoginPwd p",
			"click Panel_login_register btn_register", "wait 1");
		// The nickname was left empty, so the registration is refused before any "registering"
		// dialog shows.
		Assert.True(GameRun.Saw("label lab_maskContent: 输入框不能为空."), GameRun.Dump());
		Assert.False(GameRun.SawStart("label lab_content: 注册中"));
		// Game time passes before the second attempt, which adds the nickname.
		GameRun.Do("wait 3", "type input_regNickName Nick", "click Panel_login_register btn_register", "wait 1");
		// The confirmation dialog lists login name, password and nickname, each followed by
		// "\r\n".
		Assert.True(GameRun.Saw("label lab_content: 登录名: " + a + "\r\n密码: p\r\n昵称: Nick\r\n"), GameRun.Dump());
		GameRun.Do("click uiControlObj clickDialogConfirm", "frames 5", "click Panel_login btn___go_to_register",
			"click Panel_login_register btn_return", "frames 5");
		// The register panel's back button returns to the login panel and hides itself.
		Assert.True(Engine.FindAny("Panel_login").activeSelf && !Engine.FindAny("Panel_login_register").activeSelf);
	}

	[Fact]
	public void QuickRegistrationSendsTheNicknameToTheServer()
	{
		GameRun.Start();
		GameRun.ToLogin();
		// Quick registration with the nickname dialog confirmed empty is refused with the
		// empty-field message.
		GameRun.Do("click Panel_login btn_quick_register", "wait 1", "click uiControlObj clickDialogConfirm", "wait 1");
		Assert.True(GameRun.Saw("label lab_maskContent: 输入框不能为空."), GameRun.Dump());
		string nick = GameRun.NewName("Q");
		// With a nickname typed in, confirming closes the dialog.
		GameRun.Do("wait 3", "type input_change_nickName " + nick, "click uiControlObj clickDialogConfirm", "frames 5");
		Assert.False(Engine.FindAny("panel_Dialog").activeSelf);
		// Quick registration stores the login name it got in PlayerPrefs and fills the login field
		// with it.
		string login = PlayerPrefs.GetString("playerLoginName", "");
		Assert.Equal(login, Value("input_loginName"));
		GameRun.Do("click Panel_login btn_enter_into_game", "wait 5");
		Assert.Equal(nick, GamePlayerInfo.myBaiscInfo.playerName);   // as the server returns it at login

		GameRun.Start();
		GameRun.ToLogin();
		// Backing out of the quick registration dialog closes it and leaves the login panel
		// showing.
		GameRun.Do("click Panel_login btn_quick_register", "wait 1", "click uiControlObj clickDialogBack", "frames 5");
		Assert.True(Engine.FindAny("Panel_login").activeSelf && !Engine.FindAny("panel_Dialog").activeSelf, GameRun.Dump());
	}

	[Fact]
	public void PasswordChangeRefusesMismatchAndWrongPasswordThenKeepsThatAccount()
	{
		GameRun.Start();
		string a = GameRun.NewName("fc"), b = GameRun.NewName("fd");
		GameRun.ToLogin();
		GameRun.Register(a, "old");
		GameRun.Register(b, "pb");
		// The two new passwords differ (n1 and n2), so the change is refused at the mask before
		// any server call.
		GameRun.Do("click Panel_login btn_change_code", "type input_LoginName " + a, "type input_LoginCode old", "type input_NewCode n1",
			"type input_Sure_NewCode n2", "click Panel_Login_Change_Code btn_login_changeCode___sure", "wait 4");
		Assert.True(GameRun.Saw("label lab_maskContent: 密码不一致,请重新输入"), GameRun.Dump());
		// With the new passwords matching but the old one wrong, the server refuses. After the
		// dialog is confirmed the change panel stays open.
		GameRun.Do("type input_LoginCode bad", "type input_Sure_NewCode n1", "click Panel_Login_Change_Code btn_login_changeCode___sure",
			"wait 1", "click uiControlObj clickDialogConfirm", "frames 5");
		Assert.True(GameRun.Saw("label lab_content: 修改密码失败") && Engine.FindAny("Panel_Login_Change_Code").activeSelf, GameRun.Dump());
		// The correct change shows the success dialog and returns to the login panel, filled with
		// account a and its new password.
		GameRun.Do("type input_LoginName " + a, "type input_LoginCode old", "type input_NewCode n1", "type input_Sure_NewCode n1",
			"click Panel_Login_Change_Code btn_login_changeCode___sure", "wait 1", "click uiControlObj clickDialogConfirm", "frames 5");
		Assert.True(GameRun.Saw("label lab_content: 密码修改成功!") && Engine.FindAny("Panel_login").activeSelf, GameRun.Dump());
		Assert.Equal(a, Value("input_loginName"));   // the account changed, not the last registered one
		Assert.Equal("n1", Value("input_loginPwd"));
		GameRun.Do("click Panel_login btn_enter_into_game", "wait 5");
		// Logging in with the filled-in fields succeeds as account a.
		Assert.True(WebLogic.isLoginSuccess && GamePlayerInfo.myBaiscInfo.playerLoginName == a);
	}

	// ---- F8: forbidden words (resource forbidenKey) and characters; the map screen's name filter

	[Fact]
	public void ForbiddenWordsAndCharactersAreRefusedAndTheNameFilterReplacesThem()
	{
		GameRun.Start();
		GameRun.ToLogin();
		// A login name containing "GM" is refused by the forbidden-word check.
		GameRun.Do("click Panel_login btn___go_to_register", "type input_regLoginName xGMx", "type input_regLoginPwd p",
			"type input_regNickName Nick", "click Panel_login_register btn_register", "wait 4");
		Assert.True(GameRun.Saw("label lab_maskContent: 文字包含敏感字符，请检查"), GameRun.Dump());
		// Lines is cleared so the next asserts see only the second attempt.
		GameRun.Lines.Clear();
		// A password containing '=' shows the mask, and no "registering" dialog follows.
		GameRun.Do("type input_regLoginName " + GameRun.NewName("ok"), "type input_regLoginPwd a=b", "click Panel_login_register btn_register", "wait 4");
		Assert.True(GameRun.Saw("on: panel_mask") && !GameRun.SawStart("label lab_content: 注册中"), GameRun.Dump());

		GameRun.Start();
		GameRun.RegisterAndLogIn(GameRun.NewName("fw"), "pw");   // a clean name passes every word of the list
		// The name is typed into the map screen's field and submitted through the handler on
		// ALL_game_SOUND.
		GameRun.Do("type inputField 傻逼车手", "click ALL_game_SOUND OnSubmitInputName");
		// As the expected value shows, the forbidden part of the typed name becomes a single '*'.
		// Both the field and the saved nickname take the filtered text.
		Assert.Equal("*车手", Value("inputField_up_02"));
		Assert.Equal("*车手", PlayerPrefs.GetString("ttbcd_PlayerNickName", ""));
		Assert.Equal("#车手#", LoginUIControl.forbidenWordTest("傻逼车手GM"));   // every word of the list, not the first found
	}

	// ---- F9: help pages, About, more games by channel, quit

	[Fact]
	public void HelpPagesTurnAboutAndMoreGamesOpenAndQuitAsksFirst()
	{
		GameRun.Start();
		GameRun.ToLogin();
		// Next goes from page 1 to 2, back returns to 1, and back again wraps to the last page,
		// 04.
		GameRun.Do("click Panel_login btn_help", "click Panel_help btn_next_page", "click Panel_help btn_last_page", "click Panel_help btn_last_page");
		Assert.True(Engine.FindAny("help_page_04").activeSelf && !Engine.FindAny("help_page_01").activeSelf, GameRun.Dump());
		GameRun.Do("click Panel_help btn_return", "click Panel_login btn_about");
		// Every ancestor up to the root is checked active, since an inactive parent would hide the
		// picture even with its own object active.
		for (Transform t = Engine.FindAny("Panel_about").GetComponent<Panel_about>().total_back_pic____new.transform; t != null; t = t.parent)
			Assert.True(t.gameObject.activeSelf, t.name);   // its background picture shows
		GameRun.Do("click Panel_about btn_return", "click Panel_login btn_moreGame");
		// With quDaoID at 0 the more-games button opens the default channel's store address.
		Assert.True(GameRun.Saw("url: http://mm.10086.cn/"));
		// Channel 1 opens another address. It is set back to 0 right away, because the static
		// outlives GameRun.Start.
		IAPTools.quDaoID = 1;
		GameRun.Do("click Panel_login btn___go_to_register", "click Panel_login_register btn_moreGame");
		IAPTools.quDaoID = 0;
		Assert.True(GameRun.Saw("url: http://app.vmall.com/"), GameRun.Dump());

		// Quit asks first: return keeps the register panel without quitting, and sure calls Quit.
		GameRun.Do("click Panel_login_register btn_quit", "click Panel_Quit02 btn_return");
		Assert.True(Engine.FindAny("Panel_login_register").activeSelf && !Engine.QuitCalled);
		GameRun.Do("click Panel_login_register btn_quit", "click Panel_Quit02 btn_sure");
		Assert.True(Engine.QuitCalled);
	}

	// ---- F10: the server's notice on the map screen, the first time only

	[Fact]
	public void ServerNoticeShowsOnTheMapScreenTheFirstTimeOnly()
	{
		// has_show_notice is a private static that GameRun.Start does not reset. Reflection clears
		// it so the first login here shows the notice whatever earlier tests did.
		typeof(totalALL_net).GetField("has_show_notice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
		GameRun.Start();
		GameRun.RegisterAndLogIn(GameRun.NewName("fn"), "pw");
		// The notice text ends with the server's base URL and "/".
		Assert.True(GameRun.Saw("label Notice_prefab(Clone): 欢迎来到天天飙车，祝您比赛愉快！" + GameRun.BaseUrl + "/"), GameRun.Dump());

		// The flag is not cleared again, so this second login reaches the map screen with no
		// notice.
		GameRun.Start();
		GameRun.RegisterAndLogIn(GameRun.NewName("fn"), "pw");
		Assert.True(GameRun.Saw("on: Panel_chooseMap"));
		Assert.False(GameRun.SawStart("label Notice_prefab"));
	}
}
