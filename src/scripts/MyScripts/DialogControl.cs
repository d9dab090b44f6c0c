/*
 * Drives one shared modal dialog that has a text label and confirm and back buttons. Each show
 * method writes the text, some of them also record a dialog state in the static dialogST, and then
 * activates panel_Dialog. The click handlers read dialogST to decide what follows: reopen a login,
 * register, change-password or map panel, retry a data load, open a download URL, submit a
 * nickname or quit. After that they hide the panel and reset the state. Because dialogST is public
 * and static, code elsewhere can set it before showing the dialog, and a show method that does not
 * set it leaves the previous value in place.
 */
using UnityEngine;

public class DialogControl : MonoBehaviour {
	
	/// <summary>
	/// State codes fall into groups: failures from 0x01 to 0x15, successes from 0x3C, and actions
	/// or prompts from 0x50. Only the codes named in the click switches cause extra work. Any other
	/// code just closes the dialog.
	/// </summary>
	public const byte DIALOG_ST_NONE						= 0x00;
	public const byte DIALOG_ST_ERR_BASEIP					= 0x01;
	public const byte DIALOG_ST_ERR_SCONFIG					= 0x02;
	public const byte DIALOG_ST_ERR_NOTICE					= 0x03;
	public const byte DIALOG_ST_ERR_MONSTER					= 0x04;
	public const byte DIALOG_ST_ERR_ITEM					= 0x05;
	public const byte DIALOG_ST_ERR_VIP						= 0x06;
	public const byte DIALOG_ST_ERR_WEAPON					= 0x07;
	public const byte DIALOG_ST_ERR_AIGLOBEDATA				= 0x08;
	public const byte DIALOG_ST_ERR_AIDATA					= 0x09;
    public const byte DIALOG_ST_ERR_LOGIN = 0x0A;
	public const byte DIALOG_ST_ERR_REG						= 0x0B;
	public const byte DIALOG_ST_ERR_QUICK_REG				= 0x0C;
	public const byte DIALOG_ST_ERR_MODIFY_NAME				= 0x0D;
	public const byte DIALOG_ST_ERR_MODIFY_PWD				= 0x0E;
	public const byte DIALOG_ST_ERR_GET_OTHER_INFO			= 0x0F;
	public const byte DIALOG_ST_ERR_GET_SELF_ITEM_INFO		= 0x10;
	public const byte DIALOG_ST_ERR_BUY_ITEM_YXB			= 0x11;
	public const byte DIALOG_ST_ERR_BUY_ITEM_KOB			= 0x12;
	public const byte DIALOG_ST_ERR_KOB_EXCHANGE_YXB		= 0x13;
	public const byte DIALOG_ST_ERR_BUY_CAR					= 0x14;
	public const byte DIALOG_ST_ERR_BUY_MAP					= 0x15;
	public const byte DIALOG_ST_OK_REG						= 0x3C;
	public const byte DIALOG_ST_OK_QUICKREG					= 0x3D;
	public const byte DIALOG_ST_OK_MODIFY_NAME				= 0x3E;
	public const byte DIALOG_ST_OK_MODIFY_PWD				= 0x3F;
	public const byte DIALOG_ST_OK_BUY_ITEM_YXB				= 0x40;
	public const byte DIALOG_ST_OK_BUY_ITEM_KOB				= 0x41;
	public const byte DIALOG_ST_OK_KOB_EXCHANGE_YXB			= 0x42;
	public const byte DIALOG_ST_SHOP_RECHARGE				= 0x50; //充值商城
	public const byte DIALOG_ST_EXIT						= 0x5A;
	public const byte DIALOG_ST_ABOUT						= 0x5B;
	public const byte DIALOG_ST_QUICK_REG					= 0x5C;
	public const byte DIALOG_ST_MODIFY_NAME					= 0x5D;
	public const byte DIALOG_ST_SHOP_BUY					= 0x5E;
	public const byte DIALOG_ST_MODIFY_PASSWORD				= 0x5F; //修改游戏密码
	public const byte DIALOG_VERSION_OLD					= 0x6E;

	
	public GameObject panel_Dialog;
	public GameObject dialogBG;
	public UISprite barBG;
	public UILabel lab_content;
	public GameObject btn_sure;
	public GameObject btn_back;
	
	
	//panels
	public WebLogic webLogic;
	public Panel_dialog panel_dialog;
	
	public GameObject Panel_login_01; //登录界面
	public GameObject Panel_login_register_01; //注册界面
	public GameObject Panel_chooseMap;
	public GameObject Panel_login_change_Code___obj;
	public UIInput  input_change_nickName;
	//scripts
	public MaskUIControl maskUIControl;
	public LoginUIControl Login_UIControl;
	
	/// <summary>
	/// Static fields, so every DialogControl instance shares one dialog state.
	/// </summary>
	public static bool isDialogShowNow;
	public static byte dialogST = DIALOG_ST_NONE;
	
	// Use this for initialization
	void Start () {
		// The dialog starts hidden and appears only through a show method.
		panel_Dialog.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {}
	
	
	
	#region DIALOG CONTENT AND REFRESH
	/// <summary>
	/// Neither load-error dialog sets dialogST, so the retry in the click handlers runs only if the
	/// caller sets DIALOG_ST_ERR_BASEIP or one of the config error codes.
	/// </summary>
	public void showReadBaseIPErrDialog(){
		lab_content.text = "加载数据失败";
		panel_Dialog.SetActive(true);
	}
	
	public void showReadServerConfigErrDialog(){
		lab_content.text = "加载数据失败";
		panel_Dialog.SetActive(true);
	}
	
		
	
	/// <summary>
	/// This does not set DIALOG_ST_ERR_LOGIN. Whether a click reopens the login panel depends on
	/// dialogST already holding that code.
	/// </summary>
	public void showLoginErrDialog(){
			panel_Dialog.SetActive(true);
			lab_content.text = "登录失败，请检查用户名和密码。";
	}
	
	
		public void showQuickRegOKDialog(string playerLoginName, string playerLoginPwd, string playerName){
			lab_content.text = "登录名: " + playerLoginName + "\r\n密码: " + playerLoginPwd + "\r\n昵称: " + playerName + "\r\n";
	
		
			panel_Dialog.SetActive(true);
		}
		/// <summary>
		/// The playerName argument is not used. This method also turns on the nickname-change part
		/// of the dialog through the Panel_dialog component on panel_Dialog, which is the part that
		/// clickDialogConfirm reads from input_change_nickName.
		/// </summary>
		public void showQuickRegOKDialog_02___no_Name(string playerLoginName, string playerLoginPwd, string playerName){
			lab_content.text = "登录名: " + playerLoginName + "\r\n密码: " + playerLoginPwd + "\r\n";
			panel_Dialog.SetActive(true);
			this.panel_Dialog.GetComponent<Panel_dialog>().show___total_change_nickName();
		}
	
	
	
	public void showQuickRegErrDialog(){
			lab_content.text = "注册失败，请重新尝试";
			panel_Dialog.SetActive(true);
	}
	
	/// <summary>
	/// Records the success code, but neither click handler has a case for it, so a click only
	/// closes the dialog.
	/// </summary>
	public void showModifyNameOKDialog(string playerName){
			dialogST = DIALOG_ST_OK_MODIFY_NAME;
			lab_content.text = "昵称修改成功: " + playerName;
			panel_Dialog.SetActive(true);
	}
	
	public void showModifyPwdOKDialog(){
			dialogST = DIALOG_ST_OK_MODIFY_PWD;
			lab_content.text = "密码修改成功!";
			panel_Dialog.SetActive(true);
	}
	
	public void showModifyPwdErrDialog(){
			dialogST = DIALOG_ST_ERR_MODIFY_PWD;
			lab_content.text = "修改密码失败";
			panel_Dialog.SetActive(true);
	}

	/// <summary>
	/// Leaves dialogST as it is, so the click that follows acts on whatever state was set before.
	/// </summary>
	public void showKOBExchangeYXBResult(bool isSuccess){
			if(isSuccess){
				lab_content.text = "兑换成功";
			}else{
				lab_content.text = "兑换失败，请重新尝试";
			}
			panel_Dialog.SetActive(true);
	}
	
	public void showDialogExit(){
		dialogST = DIALOG_ST_EXIT;
		lab_content.text = "是否退出游戏?";
		panel_Dialog.SetActive(true);
	}
	
	
	public void showDialogReging(){  //正在注册中。。。
		dialogST = DIALOG_ST_QUICK_REG;
		lab_content.text = "注册中，请等待...";
		panel_Dialog.SetActive(true);	
	}
	public void show_Modify_PassWording(){ //修改密码中
		dialogST = DIALOG_ST_MODIFY_PASSWORD;
		lab_content.text = "修改密码中，请等待...";
		panel_Dialog.SetActive(true);
	}
	
	public void showDialogModifyNameing(){
		dialogST = DIALOG_ST_MODIFY_NAME;
		lab_content.text = "昵称修改中，请等待...";
		panel_Dialog.SetActive(true);
	}
	
	/// <summary>
	/// Uses the same state as the "modify name in progress" prompt, so the buttons act the same on
	/// both. Neither click handler has a case for that state, so a click only closes the dialog.
	/// </summary>
	public void showDialogModifyResult(bool isSuccess){
		dialogST = DIALOG_ST_MODIFY_NAME;
		if(isSuccess){
			lab_content.text = "昵称修改成功，点击返回继续";
		}else{
			lab_content.text = "昵称修改失败，点击返回继续";
		}
		panel_Dialog.SetActive(true);
	}
	
	public void showDialogQuickRegResult(string playerLoginName, string playerLoginPwd, string playerName){
		dialogST = DIALOG_ST_QUICK_REG;
		lab_content.text = 
			"登录名: " + playerLoginName + "\r\n" + 
			"密码: " + playerLoginPwd + "\r\n" + 
			"昵称: " + playerName + "\r\n"; 
		panel_Dialog.SetActive(true);
	}
	
	
	public void showDialogAbout(){
		dialogST = DIALOG_ST_ABOUT;
		lab_content.text = 
			"关于\r\n" + 
			"游戏名称：" + "KO对战网游" + "\r\n" + 
			"游戏类型：射击" + "\r\n" + 
			"公司名称：" + "\r\n" + 
			"客服电话：" + "\r\n" +
			"客服邮箱：" ;
		panel_Dialog.SetActive(true);
	}
	
	/// <summary>
	/// Example: itemID 5 with price 100 and priceName "gold" gives four label lines. They are the
	/// item name looked up in itemDataDict, a price heading, "100 gold", and a heading followed by
	/// expTime. The itemID must have an entry in Pool_ItemData.itemDataDict.
	/// </summary>
	public void showShopBuyItem(int itemID, int price, string priceName, string expTime){
		dialogST = DIALOG_ST_SHOP_BUY;
		lab_content.text = 
			"确认购买道具：" + "\r\n" + 
			CS2WebServer.DataStruct.Pool_ItemData.itemDataDict[itemID].itemName + "\r\n" + 
			"价格：" + "\r\n" +
			price + " " + priceName + "\r\n" + 
			"使用期限：" + "\r\n" + expTime;
		panel_Dialog.SetActive(true);
	}
	/// <summary>
	/// The price is printed in yuan (元). The confirm handler does nothing extra for this state, so
	/// it only closes the dialog.
	/// </summary>
	public void showShopBuyKOB(int kob, int price){
		dialogST = DIALOG_ST_SHOP_RECHARGE;
		lab_content.text = 
			"确认购买道具：" + "\r\n" + 
			"KO币" + kob + "个" + "\r\n" + 
			"价格：" + "\r\n" +
			price + "元";
		panel_Dialog.SetActive(true);
	}
	/// <summary>
	/// Does not touch dialogST. The item name comes from the same dictionary as showShopBuyItem, so
	/// itemID must have an entry there.
	/// </summary>
	public void showBuyItemResultDialog(int itemID){
		lab_content.text = 
				"购买" + "\r\n" + 
				CS2WebServer.DataStruct.Pool_ItemData.itemDataDict[itemID].itemName + "\r\n" + 
				"成功";
		panel_Dialog.SetActive(true);
	}
	public void showBuyItemResultDialogFailed(){
		lab_content.text = "购买失败";
		panel_Dialog.SetActive(true);
	}
	public void showNewVersionNeedForceUpdate(){
		lab_content.text = "发现新版本，请点击确定下载更新";
		panel_Dialog.SetActive(true);
	}
	#endregion
	
	
		
		
	   /// <summary>
	   /// Closes the dialog directly and brings back the login panel without resetting dialogST.
	   /// </summary>
	   public void handle_after_suc___Name_nickname(){
	   
		 	  this.Panel_login_01.SetActiveRecursively(true);
              this.panel_Dialog.SetActive(false);
		 	  this.panel_dialog.hide___total_change_nickName();
       }
	
	
	
	#region CONFIRM BACK METHODS
	/// <summary>
	/// Runs the action that matches the current state. For most states it then hides the dialog and
	/// sets dialogST back to NONE.
	/// </summary>
	public void clickDialogConfirm(){
		switch(dialogST){
			
		
		     // Purchase confirmation does nothing here. The dialog just closes.
		     case DIALOG_ST_SHOP_BUY:

       		         break;
		    case DIALOG_ST_ERR_BASEIP:
			         webLogic.resetDownloadBaseIP();
			         break;
		     // Submitting a nickname from the quick-registration dialog. Each early return leaves
		     // the dialog open so that the player can correct the input.
		     case DIALOG_ST_OK_QUICKREG:
		    
                 		string nickname =  input_change_nickName.value.Trim();
						
						// Checked after Trim, so input made only of whitespace counts as empty and
						// shows a mask for 3 seconds.
						if( nickname.Equals(string.Empty)){
							maskUIControl.showMask("输入框不能为空.",  false, 3.0f);
							return ;
						}
                        
             			if(Login_UIControl.checkIsForbiddenKeyWord(nickname) ){
          	 
					   		maskUIControl.showMask("文字包含敏感字符，请检查"   ,   false, 3.0f);
					   return ;
				  
				  }

             			// While a mask is still showing, a second click is ignored and the
             			// nickname is not submitted.
             			if(MaskUIControl.isShowMaskNow){
						
							return ;
						}
						
					   	
       		         	// The dialog is not closed here, because the close step at the end skips
       		         	// this state.
       		         	Login_UIControl.btn_Name_your__nickName(nickname);
       		         break;
		     case DIALOG_ST_OK_REG:
                	    
		        this.Panel_login_01.SetActiveRecursively(true);
		     
		
		         break;
             case DIALOG_ST_ERR_LOGIN:
		     case DIALOG_ST_ERR_QUICK_REG:
	
				 this.Panel_login_01.SetActiveRecursively(true);
		
			     	break;
		    case DIALOG_ST_ERR_REG:
		
			  	   this.Panel_login_register_01.SetActiveRecursively(true);
			       this.Panel_login_register_01.GetComponent<Panel_login_register>().contrl_show_on_enter();
			  
		          break;
             // Password change succeeded. The panel that reopens depends on
             // Panel_Login_Change_Code.current_ST, and any value other than 0x01 to 0x03 reopens
             // nothing.
             case DIALOG_ST_OK_MODIFY_PWD:
		  			 switch(Panel_Login_Change_Code.current_ST){
					 
                          case 0x01:

                               this.Panel_login_01.SetActiveRecursively(true);
                               break;

                          // The register panel also needs contrl_show_on_enter after it is
                          // activated. The error-register case does the same.
                          case 0x02:

                               this.Panel_login_register_01.SetActiveRecursively(true);
                               this.Panel_login_register_01.GetComponent<Panel_login_register>().contrl_show_on_enter();
                               break;
						  case 0x03:
							   this.Panel_chooseMap.SetActive( true );
							   break;
					 }
              break;
		     case DIALOG_ST_ERR_MODIFY_PWD:
			
		            this.Panel_login_change_Code___obj.SetActiveRecursively(true);
                    this.Panel_login_change_Code___obj.GetComponent<Panel_Login_Change_Code>().contrl_show_on_enter();
		   break;
		 
		 // Every config-data load error leads to the same full reload of the game server config.
		 case DIALOG_ST_ERR_SCONFIG:
		 case DIALOG_ST_ERR_NOTICE:
		 case DIALOG_ST_ERR_MONSTER:
		 case DIALOG_ST_ERR_ITEM:
		 case DIALOG_ST_ERR_VIP:
		 case DIALOG_ST_ERR_WEAPON:
		 case DIALOG_ST_ERR_AIGLOBEDATA:
		 case DIALOG_ST_ERR_AIDATA:
			webLogic.resetReadGameServerConfig();
			break;
		 case DIALOG_ST_SHOP_RECHARGE:
			break;
			
		 case DIALOG_VERSION_OLD:
			// Opens the first URL in the '|'-separated list. For example, "a|b" opens "a", and a
			// string with no '|' opens whole.
			Application.OpenURL(CS2WebServer.DataStruct.ServerConfigData._Instance.cdnServersURL.Split('|')[0]);
			break;
		 case DIALOG_ST_EXIT:
		 	// Application.Quit has no effect in the editor or on some platforms, so the close step
		 	// below still runs.
		 	Application.Quit();
			break;
		
		  
		}
		
		
		//不能去关闭它
		
		if(dialogST != DIALOG_ST_OK_QUICKREG){
		  // In the quick-registration state the dialog stays open and keeps its state, even after
		  // a nickname is submitted.
		  panel_Dialog.SetActive(false);
		  dialogST = DIALOG_ST_NONE;   //只要点击确定按钮，那么对话框框一定会消失
		}
	}
	
	
	/// <summary>
	/// Back mirrors confirm for the error states and the login, register and password states. The
	/// shop, exit, version and about states have no case here, so back only closes them.
	/// </summary>
	public void clickDialogBack(){ 
		switch(dialogST){
			case DIALOG_ST_ERR_BASEIP:
				
                webLogic.resetDownloadBaseIP();
       		   
				break;
		     // In the quick-registration state, back gives up on naming. It returns to login and
		     // calls panel_dialog.btn_return instead of submitting.
		     case DIALOG_ST_OK_QUICKREG:
			
			     // While a mask is showing, the return leaves the dialog and dialogST unchanged.
			     if(MaskUIControl.isShowMaskNow){
		
					return ;
		         }			
					this.Panel_login_01.SetActiveRecursively(true);
                	this.panel_dialog.btn_return();
		
		         break;
		     case DIALOG_ST_OK_REG:
                	    
		        this.Panel_login_01.SetActiveRecursively(true);
		
		         break;
             case DIALOG_ST_ERR_LOGIN:
		     case DIALOG_ST_ERR_QUICK_REG:
	
			     this.Panel_login_01.SetActiveRecursively(true);
		
			     	break;
		     case DIALOG_ST_ERR_REG:
			
			       this.Panel_login_register_01.SetActiveRecursively(true);
		           this.Panel_login_register_01.GetComponent<Panel_login_register>().contrl_show_on_enter();
			  
		          break;
             case DIALOG_ST_OK_MODIFY_PWD:
					 switch(Panel_Login_Change_Code.current_ST){
					 
                          case 0x01:

                               this.Panel_login_01.SetActiveRecursively(true);
                               break;

                          case 0x02:

                               this.Panel_login_register_01.SetActiveRecursively(true);
                               this.Panel_login_register_01.GetComponent<Panel_login_register>().contrl_show_on_enter();
                               break;
						  case 0x03:
							   this.Panel_chooseMap.SetActive( true );
							   break;
					 }

                    break;
		     case DIALOG_ST_ERR_MODIFY_PWD:
			
		            this.Panel_login_change_Code___obj.SetActiveRecursively(true);
                    this.Panel_login_change_Code___obj.GetComponent<Panel_Login_Change_Code>().contrl_show_on_enter();
		           break;
		case DIALOG_ST_ERR_SCONFIG:
		case DIALOG_ST_ERR_NOTICE:
		case DIALOG_ST_ERR_MONSTER:
		case DIALOG_ST_ERR_ITEM:
		case DIALOG_ST_ERR_VIP:
		case DIALOG_ST_ERR_WEAPON:
		case DIALOG_ST_ERR_AIGLOBEDATA:
		case DIALOG_ST_ERR_AIDATA:
			webLogic.resetReadGameServerConfig();
			break;
		}
		
		
		// Unlike confirm, back closes the dialog and resets the state in every case except the
		// masked early return.
		dialogST = DIALOG_ST_NONE;
		panel_Dialog.SetActive(false);
	}
	#endregion
}
