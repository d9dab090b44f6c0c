/*
 * Drives the login, registration and password-change screens. Button handlers read and trim the
 * NGUI input fields, reject empty or blocked text, then pass the values to WebLogic and show a
 * dialog or mask. WebLogic later calls back into the loginSuccess methods. Every click handler
 * except btn_Name_your__nickName first returns if MaskUIControl.isShowMaskNow, so clicks are
 * ignored while a mask is showing. Start must run before any text is checked, because it fills the
 * static forbidenKeys list that checkIsForbiddenKeyWord and both static word helpers read.
 */
using UnityEngine;

public class LoginUIControl : MonoBehaviour
{
    // 登陆相关输入框
    public UIInput input_loginName;
    public UIInput input_loginPwd;
    // 注册相关输入框
    public UIInput input_regLoginName;
    public UIInput input_regLoginPwd;
    public UIInput input_regNickName;
    public UIInput input_LoginName;
    public UIInput input_LoginCode;
    public UIInput input_NewCode;
    public UIInput input_Sure_NewCode;
    // 逻辑与网络交互脚本
    public  WebLogic webLogic;
    // 对话框控制对象
    public DialogControl dialogControl;
    // 遮罩控制对象
    public MaskUIControl maskUIControl;

    // 注册界面总盒子
    public GameObject panel_reg;
    // 登陆界面总盒子
    public GameObject loginBox;
    // 登陆界面按钮面板
    public GameObject panel_login;
    // 主菜单面板
    public GameObject panel_mainMenu;
    // ui root
    public GameObject ui_root;
    // uiControl
    public GameObject uiControlObj;
    // webLogic
    public GameObject webLogicObj;
    // 触屏按钮obj
    public GameObject easyTouchObj;
    public GameObject netLogicObj;
    public GameObject SVirtualScreenObj;

    // 禁词序列
    public static string [] forbidenKeys;
    // 账户注册面板
    public GameObject Panel_login_register_01;

    // 修改密码面板
    public GameObject Panel_login_change_Code___obj;

    // register
    public Panel_login_register panel_login_register;

    // ui: panel login
    public Panel_login panel___login;
    // Use this for initialization
    void Start ()
    {
        // Keeps this controller's game object alive across scene loads, so the static word list
        // and the panel references stay usable after leaving the login scene.
        DontDestroyOnLoad(this);
        // 加载禁词库，文档中每个词占一行 ，以换行符进行分割放入词库
        TextAsset ta = (TextAsset)Resources.Load("forbidenKey", typeof(TextAsset));
        // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles Windows line endings
        // without blank entries: "a\r\nb" gives ["a","b"], not ["a","","b"].
        forbidenKeys = ta.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        // These objects are kept together with this controller so the UI, network logic and touch
        // input carry over into later scenes.
        DontDestroyOnLoad(ui_root);
        DontDestroyOnLoad(uiControlObj);
        DontDestroyOnLoad(webLogicObj);
        DontDestroyOnLoad(easyTouchObj);
        DontDestroyOnLoad(netLogicObj);
        DontDestroyOnLoad(SVirtualScreenObj);
        // 自动装填登陆名和登陆密码
        input_loginName.value = PlayerPrefs.GetString("playerLoginName", string.Empty);
        input_loginPwd.value = PlayerPrefs.GetString("playerLoginPwd", string.Empty);
    }
	
	// Update is called once per frame
	void Update ()
    {   
	
	}
    // 设置登陆名和登陆密码
    public void setPlayerLoginNameAndLoginPwd(string playerLoginName,string playerLoginPwd)
    {
        PlayerPrefs.SetString("playerLoginName", playerLoginName);
        PlayerPrefs.SetString("playerLoginPwd", playerLoginPwd);
        // Writes the preferences out immediately instead of waiting for the application to quit.
        PlayerPrefs.Save();
        // 登陆界面登陆名，密码框
        input_loginName.value = playerLoginName;
        input_loginPwd.value = playerLoginPwd;
    }
    /// <summary>
    /// Only blanks the two login fields. The credentials saved in PlayerPrefs are left as they
    /// were, so they come back on the next Start.
    /// </summary>
    public void setPlayerLoginNameAndLoginPwd___to_null()
    {
        input_loginName.value = string.Empty;
        input_loginPwd.value = string.Empty;
    }
    // 点击登陆界面的注册
    public void clickLoginReg()
    {
        // While a mask is shown, the click does nothing and the current panel stays in place.
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        //注册界面激活，登陆界面隐藏
        panel_reg.SetActive(true);
        loginBox.SetActive(false);
    }
    // 点击注册界面的确认注册注册按钮
    public void clickLoginConfirmReg()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        // loginBox is turned back on before validation, so a rejected entry leaves it active while
        // panel_reg also stays open.
        loginBox.SetActive(true);
        string testLoginName = input_regLoginName.value.Trim();
        string testLoginPwd = input_regLoginPwd.value.Trim();
        string testNickName = input_regNickName.value.Trim();
        // Unlike clickLoginConfirmReg____new, this path goes straight to the word checks without
        // first rejecting empty fields.
        if (checkIsForbiddenKeyWord(testLoginName) ||  checkIsForbiddenKeyWord(testLoginPwd) || checkIsForbiddenKeyWord(testNickName))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }
        // 注册界面和登陆界面切换
        panel_reg.SetActive(false);
        // 向服务器发送注册信息
        webLogic.startReg(testLoginName,testLoginPwd,testNickName);
        // 显示 注册中 对话框 //
        dialogControl.showDialogReging();
    }
    /// <summary>
    /// 点击账户注册
    /// </summary>
    public void clickLoginConfirmReg____new()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        string testLoginName = input_regLoginName.value.Trim();
        string testLoginPwd = input_regLoginPwd.value.Trim();
        string testNickName = input_regNickName.value.Trim();
        // Empty fields are rejected before the word checks. The values were trimmed above, so
        // input made only of spaces counts as empty.
        if (testLoginName.Equals(string.Empty) || testLoginPwd.Equals(string.Empty) || testNickName.Equals(string.Empty))
        {
            maskUIControl.showMask("输入框不能为空.", false, 3);
            return;
        }
        if (checkIsForbiddenKeyWord(testLoginName) ||  checkIsForbiddenKeyWord(testLoginPwd) || checkIsForbiddenKeyWord(testNickName))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }
        // The register panel is hidden only once every check has passed. On a rejected entry it
        // stays open so the user can correct it.
        Panel_login_register_01.SetActive(false);
        // 向服务器发送注册信息
        webLogic.startReg(testLoginName, testLoginPwd, testNickName);
        // 显示 注册中 对话框 //
        dialogControl.showDialogReging();
    }

    /// <summary>
    /// 点击使用此昵称，发送改名请求
    /// </summary>
    /// <param name="new_nickName"></param>
    public void btn_Name_your__nickName(string new_nickName)
    {
        // 网络方式 传递昵称 ，更改昵称
        webLogic.startModifyName(GamePlayerInfo.myBaiscInfo.playerLoginName, GamePlayerInfo.myBaiscInfo.playerLoginPwd, new_nickName);
    }
    /// <summary>
    /// 点击 修改密码确认 ，发送 账户名字 ，登录密码 和 新密码
    /// </summary>
    public void btn_login_changeCode___sure()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        string test_lo_name = input_LoginName.value.Trim();
        string test_lo_oldPassWord = input_LoginCode.value.Trim();
        string test_lo_newPassWord = input_NewCode.value.Trim();
        string test_lo_newPassWord01 = input_Sure_NewCode.value.Trim();
        if (test_lo_name.Equals(string.Empty) || test_lo_oldPassWord.Equals(string.Empty) || test_lo_newPassWord.Equals(string.Empty) || test_lo_newPassWord01.Equals(string.Empty))
        {
            maskUIControl.showMask("输入框不能为空.", false, 3);
            return;
        }
        // The comparison is ordinal and case-sensitive, so "Abc" and "abc" are treated as
        // different passwords.
        if (!test_lo_newPassWord.Equals(test_lo_newPassWord01))
        {
            maskUIControl.showMask("密码不一致,请重新输入", false, 3);
            return;
        }
        // The confirmation copy is checked as well, even though it has already been found equal to
        // the new password.
        if (checkIsForbiddenKeyWord(test_lo_name) ||  checkIsForbiddenKeyWord(test_lo_oldPassWord) || checkIsForbiddenKeyWord(test_lo_newPassWord) || checkIsForbiddenKeyWord(test_lo_newPassWord01))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }
        // The panel closes before the request is sent. The dialog that follows is the only
        // feedback until WebLogic answers.
        Panel_login_change_Code___obj.SetActive(false);
        // 向服务器发送修改密码信息
        webLogic.startModifyPwd(test_lo_name, test_lo_oldPassWord, test_lo_newPassWord);
        // 显示 修改密码中 对话框
        dialogControl.show_Modify_PassWording();
    }

    /// <summary>
    /// Returns true if the text contains any of eleven punctuation characters or any entry from
    /// forbidenKeys. For example, "a.b" is rejected by the first test and never reaches the list
    /// lookup.
    /// </summary>
    public bool checkIsForbiddenKeyWord(string testKeyWord)
    {
        // 特殊字符 都禁词
        if (testKeyWord.Contains("|") || testKeyWord.Contains(",")
            || testKeyWord.Contains(".") || testKeyWord.Contains("@")
             || testKeyWord.Contains("/") ||  testKeyWord.Contains("?") || testKeyWord.Contains("&")
             || testKeyWord.Contains("*") || testKeyWord.Contains("+")
             || testKeyWord.Contains("-") || testKeyWord.Contains("="))
        {
            return true;
        }
        // The list lookup is a substring match, so with the key "AB" the name "xABy" is also
        // rejected.
        if (isHaveForbidenWord(testKeyWord.Trim()) == true)
        {
            return true;
        }
        return false;
    }
    // 点击返回按钮
    public void clickLoginRegBack()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        // 注册界面和登陆界面切换
        panel_reg.SetActive(false);
        loginBox.SetActive(true);
    }

    /// <summary>
    /// 账户注册--->返回按钮
    /// </summary>
    public void clickLoginRegBack___new()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        // The return behaviour of the new register panel lives in
        // Panel_login_register.handle_for_return, not here.
        panel_login_register.handle_for_return();
    }

    /// <summary>
    /// 点击匿名注册
    /// </summary>
    public void clickLoginQuickReg()
    {
        // Unlike the other registration paths, this one shows the registering dialog before
        // sending the request and needs no input, so it has no text checks.
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        // 显示 注册中 对话框 //
        dialogControl.showDialogReging();
        // 向服务器发送注册信息
        webLogic.startQuickReg();
    }

    // 点击登陆游戏
    public void clickLoginGame()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        string testLoginName = input_loginName.value.Trim();
        string testLoginPwd = input_loginPwd.value.Trim();
        // Both values are trimmed, so a name of only spaces is treated as empty.
        if (testLoginName.Equals(string.Empty) || testLoginPwd.Equals(string.Empty) )
        {
            maskUIControl.showMask("输入框不能为空.", false, 3);
            return;
        }
        // The login name and password go through the same punctuation and word checks as
        // registration, so credentials containing those characters cannot log in.
        if (checkIsForbiddenKeyWord(testLoginName) ||  checkIsForbiddenKeyWord(testLoginPwd))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }
        // 显示遮罩
        maskUIControl.showMask("登录中，请等待", true);
        // 进行联网登陆请求
        webLogic.startLogin(input_loginName.value.Trim(), input_loginPwd.value.Trim());
    }
    // 点击更多游戏
    public void clickMoreGame()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
       // Opens the link through the platform's default handler, leaving the game's own UI
       // unchanged.
       Application.OpenURL( "http://www.moregames.example" );
    }
    // 点击关于游戏
    public void clickAboutGame()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        dialogControl.showDialogAbout();
    }
    // 点击游戏帮助
    public void clickHelpGame()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
    }
    // 点击游戏退出
    public void clickExitGame()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }
        dialogControl.showDialogExit();
    }
    // 登陆请求成功 （来自脚本 WebLogic.cs）
    public void loginSuccess()
    {
        // WebLogic calls this after a successful login. It removes the blocking mask shown by
        // clickLoginGame and swaps the login panel for the main menu.
        print("loginSuccess");
        maskUIControl.dismissMask();
        panel_login.SetActive(false);
        panel_mainMenu.SetActive(true);
    }

    /// <summary>
    /// 登录成功 资源动画
    /// </summary>
    public void loginSuccess_new()
    {
        maskUIControl.dismissMask();
        // The panel switch is handed to Panel_login.sucess_into_Game instead of being done
        // directly here.
        panel___login.sucess_into_Game();
    }

    // 登录成功后 ，请求我的车辆信息

    public void loginSuccess_new_02()
    {
        maskUIControl.dismissMask();
        // The request uses whatever login name and password GamePlayerInfo.myBaiscInfo holds when
        // this callback runs.
        webLogic.start_GetMyCarsInfo(GamePlayerInfo.myBaiscInfo.playerLoginName, GamePlayerInfo.myBaiscInfo.playerLoginPwd);
    }


    /// <summary>
    /// Replaces each occurrence of every key with a single "#", working through the keys in list
    /// order. With the key "ab", "xaby ab" becomes "x#y #". Later keys are matched against text
    /// that earlier keys have already changed.
    /// </summary>
    public static string forbidenWordTest(string msg)
    {
        // Reads the static list filled in Start, so it only works after a LoginUIControl has
        // started.
        for (int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                msg = msg.Replace(forbidenKeys[i].Trim(), "#");
            }
        }
        return msg;

    }
    /// <summary>
    /// Stops at the first key found as an ordinal, case-sensitive substring, and returns false only
    /// after checking every key.
    /// </summary>
    public static bool isHaveForbidenWord(string msg)
    {
        for (int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                    return true;
            }
        }
        return false;

    }
}
