/*
 * Registers a fresh account through the login panels, checks the stored login state, then confirms
 * a wrong password is refused with a failure label.
 */
using UnityEngine;
using Xunit;

// WebLogic's registration and login coroutines against the server stand-in, through the login panels.
public class WebLogicTests
{
	[Fact]
	public void RegisteredAccountLogsInAndAWrongPasswordDoesNot()
	{
		GameRun.Start();
		string name = GameRun.NewName("web");
		GameRun.RegisterAndLogIn(name, "pw1");
		Assert.True(WebLogic.isLoginSuccess, GameRun.Dump());
		Assert.Equal(name, GamePlayerInfo.myBaiscInfo.playerLoginName);
		// The display name stored on login is the login name with an N prefix.
		Assert.Equal("N" + name, GamePlayerInfo.myBaiscInfo.playerName);

		GameRun.Start();
		GameRun.ToLogin();
		GameRun.Do("type input_loginName " + name, "type input_loginPwd wrong", "click Panel_login btn_enter_into_game", "wait 3");
		Assert.False(WebLogic.isLoginSuccess);
		Assert.True(GameRun.SawStart("label lab_content: 登录失败"), GameRun.Dump());
	}
}
