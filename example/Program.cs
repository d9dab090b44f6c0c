// The start: does Unity's part. Starts the game-server stand-in (or uses --server), points the game's server settings at it,
// registers the scenes, loads the first one and runs the player's commands (DESIGN.md) from standard input or --script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using StandIn;

public static class Program
{
	public static int Main(string[] args)
	{
		string server = null, script = null;
		string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".racing_game_prefs");
		for (int i = 0; i + 1 < args.Length; i += 2)
			if (args[i] == "--server") server = args[i + 1].TrimEnd('/');
			else if (args[i] == "--prefs") prefs = args[i + 1];
			else if (args[i] == "--script") script = args[i + 1];
			else { Console.Error.WriteLine("usage: example [--server URL] [--prefs FILE] [--script FILE]"); return 2; }

		GameServer.Server own = Boot(server, prefs);
		Engine.Report = Console.WriteLine;

		TextReader input = script != null ? new StreamReader(script) : Console.In;
		Run(() => Engine.LoadScene(FrontScenes.First));
		for (string line; (line = input.ReadLine()) != null;)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			Run(() => Command(line));
			if (Engine.QuitCalled) break;   // Application.Quit ends the run
		}
		if (own != null) own.Stop();
		return 0;
	}

	// Starts the server stand-in unless a server is given, points the game's server settings at it, keeps PlayerPrefs in
	// the prefs file and registers the scenes. Returns the in-process server, or null.
	public static GameServer.Server Boot(string server, string prefs)
	{
		GameServer.Server own = server == null ? GameServer.Server.Start(0) : null;
		string baseUrl = own != null ? own.BaseUrl : server;
		string hostPort = baseUrl.Substring(baseUrl.IndexOf("//", StringComparison.Ordinal) + 2);
		Billboard.WEB_IP = hostPort;
		Billboard.READ_IP_URL = baseUrl + "/ttbcdWebIP.txt";
		Billboard.NOTICE_URL = "http://" + hostPort + "/notice_mm.txt";
		Billboard.BILLBOARD_URL = "http://" + hostPort + "/Billboard.aspx";

		Engine.PrefsFile = prefs;
		FrontScenes.Register(baseUrl);
		RaceScenes.Register();
		return own;
	}

	static void Run(Action a)
	{
		try { a(); }
		catch (Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
	}

	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string rest = w.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : "";
		switch (w[0])
		{
			case "frames": Engine.Frames(int.Parse(w[1])); break;
			case "wait": Engine.WaitSeconds(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "tap": Engine.Tap(); break;
			case "gui": Engine.PressGui(rest); break;
			case "load": Engine.LoadScene(rest); break;
			case "click":
				if (w.Length < 3) goto default;
				int number;
				if (w.Length > 3 && int.TryParse(w[3], out number)) Engine.CallDelegate(Find(w[1]), w[2], number);	// a button passing its number
				else if (w.Length > 3) Find(w[1]).SendMessage(w[2], Find(w[3]));
				else Find(w[1]).SendMessage(w[2]);
				Engine.Frame();
				break;
			case "type":
				if (w.Length < 2) goto default;
				string text = w.Length > 2 ? rest.Substring(rest.IndexOf(' ') + 1) : "";
				UIScrollBar bar = Find(w[1]).GetComponent<UIScrollBar>();	// a slider: the player drags it to VALUE (0 to 1)
				if (bar != null) bar.value = F(text);
				else Find(w[1]).GetComponent<UIInput>().value = text;
				break;
			case "tilt": Engine.acceleration = new Vector3(F(w[1]), 0, 0); break;	// held until the next tilt
			case "move":
				if (w.Length < 5) goto default;
				Find(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
				break;
			case "show": Show(); break;
			case "prefs": Prefs(); break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject go = Engine.FindAny(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	// Every active object, indented under its parent, with its UILabel text and UIInput value, and a car's place and heading.
	static void Show()
	{
		Dictionary<Transform, List<GameObject>> kids = new Dictionary<Transform, List<GameObject>>();
		List<GameObject> roots = new List<GameObject>();
		foreach (GameObject go in Engine.AllObjects())
		{
			Transform p = go.transform.parent;
			if (p == null) { roots.Add(go); continue; }
			if (!kids.ContainsKey(p)) kids[p] = new List<GameObject>();
			kids[p].Add(go);
		}
		foreach (GameObject go in roots) Show(go, 0, kids);
	}

	static void Show(GameObject go, int depth, Dictionary<Transform, List<GameObject>> kids)
	{
		if (!go.activeSelf) return;
		string line = new string(' ', 2 * depth) + go.name;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) line += ": " + label.text;
		UIInput input = go.GetComponent<UIInput>();
		if (input != null) line += " [" + input.value + "]";
		if (go.GetComponent<Rigidbody>() != null)	// a car: where it is and where it heads (degrees from north, clockwise)
			line += string.Format(System.Globalization.CultureInfo.InvariantCulture, " at {0:0.0} {1:0.0} {2:0.0} heading {3:0}",
				go.transform.position.x, go.transform.position.y, go.transform.position.z, go.transform.eulerAngles.y);
		Console.WriteLine(line);
		List<GameObject> list;
		if (kids.TryGetValue(go.transform, out list)) foreach (GameObject k in list) Show(k, depth + 1, kids);
	}

	static void Prefs()
	{
		foreach (KeyValuePair<string, object> kv in PrefsView.Entries())
			Console.WriteLine("pref " + kv.Key + " = " + kv.Value);
	}
}
