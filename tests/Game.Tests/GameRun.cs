using System;
using System.Collections.Generic;
using System.IO;
using StandIn;
using Xunit;

// The engine is one static loop, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the start does (server stand-in, scenes, the player's commands) and keeps what it reports.
public static class GameRun
{
	/// <summary>
	/// One list for the whole process, which only works because test parallelization is off; Start
	/// empties it, so Saw and Dump only see the current run.
	/// </summary>
	public static readonly List<string> Lines = new List<string>();
	static GameServer.Server server;
	static int accounts;

	// A fresh run: no objects, empty PlayerPrefs in a new file, the game reporting into Lines.
	public static void Start()
	{
		if (server == null) server = Program.Boot(null, null);
		Engine.Reset();
		// A new file on every Start, so no PlayerPrefs key from an earlier test can reach this
		// one.
		Engine.PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".prefs");
		Lines.Clear();
		Engine.Report = Lines.Add;
		StandIn.BillingService.AnswerPaidForTest(false);
		totalALL_net.show_give_money = false;   // a new start: no gift on the screen
	}

	public static string BaseUrl { get { return server.BaseUrl; } }

	// The start's commands, one a line (DESIGN.md).
	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Program.Command(c);
	}

	// A login name not used before in this run of the tests.
	public static string NewName(string stem) { return stem + (++accounts); }

	// The menu scene up to the login panel, as after the first launch and the splash.
	public static void ToLogin()
	{
		Engine.LoadScene("chooseMap__03_yes_commit");
		Do("wait 5");
	}

	// Registers an account through the register panel and logs in with it: the map screen opens with the coin gift,
	// which the player closes (+100 the first time).
	public static void RegisterAndLogIn(string login, string pwd)
	{
		ToLogin();
		Register(login, pwd);
		Do("click Panel_login btn_enter_into_game", "wait 5", "click Panel_give_money btn_return", "frames 5");
	}

	// From the login panel: registers an account (nickname "N" + login) and confirms the dialog.
	public static void Register(string login, string pwd)
	{
		Do("click Panel_login btn___go_to_register", "type input_regLoginName " + login, "type input_regLoginPwd " + pwd,
			"type input_regNickName N" + login, "click Panel_login_register btn_register", "wait 1",
			"click uiControlObj clickDialogConfirm", "frames 5");
	}

	// The game started again on the same PlayerPrefs file.
	public static void Restart()
	{
		// Start always assigns a new file, so the old path is saved first and put back after it;
		// the other order would lose the saved prefs.
		string prefs = Engine.PrefsFile;
		Start();
		Engine.PrefsFile = prefs;
	}

	public static bool Saw(string line) { return Lines.Contains(line); }
	/// <summary>
	/// Ordinal, so the match doesn't depend on the culture the tests run under.
	/// </summary>
	public static bool SawStart(string prefix) { return Lines.Exists(l => l.StartsWith(prefix, StringComparison.Ordinal)); }
	public static string Dump() { return string.Join("\n", Lines); }
}
