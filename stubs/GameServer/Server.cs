// Stand-in for the game's own web server: answers, by path, every address the game's scripts request, in the form they parse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
	/// <summary>The game's web server, kept in memory for the run, on http://127.0.0.1:PORT/.</summary>
	public class Server
	{
		// The game's prices (totalALL_net.carPriceNew, Map_price, level_up_price), by the itemID the game sends (its index - 1 for cars and maps).
		public const int CarCount = 9;                    // YXBBuyCar itemID 0..8 (chooseCar03 sends current_showCar-1)
		public const int MapCount = 3;                    // YXBBuyMap itemID 0..2 (chooseMap02 sends map-1), Billboard mapID 0..2
		public const int MaxTuningLevel = 5;              // Car_modify stops at level 5
		public static readonly int[] CarPrices = { 0, 1000, 1500, 2000, 2500, 3000, 4000, 5000, 6000 };
		public static readonly int[] MapPrices = { 0, 1000, 2000 };
		public static readonly int[] TuningPrices = { 200, 400, 600, 800, 1000 }; // price of the step up from level 0..4
		public const int StartSilverMoney = 1000;         // YXB, the coins the game spends (Login's silverMoney -> temp_your_money)
		public const int StartGoldenMoney = 0;            // KOB, only bought with real money
		public const int ItemPriceYXB = 500, ItemPriceKOB = 5, ItemDays = 30;
		public const int ItemCount = 22;                  // items sold: ids 1..22, the game's ItemConst.ITEM_VIP1..ITEM_FANGDANYI (Pool_ItemData.itemDataDict)
		public const int YXBPerKOB = 100;                 // KOBExchangeYXB rate
		public const int SilverPerMonsterWave = 10;       // passMonsterWave pays wave * this

		class Item { public int id; public DateTime start, end; }

		class Account
		{
			public int id;
			public string loginName, pwd, name;
			public bool quick;
			public int golden = StartGoldenMoney, silver = StartSilverMoney, score = 0, killPoint, deadPoint, monsterWave;
			public int[] cars = new int[CarCount];
			public int[] maps = new int[MapCount];
			public int[,] tuning = new int[CarCount, 5];   // torque, max speed, volume, nitro, throttle (GetMyCarsInfo's order)
			public List<Item> items = new List<Item>();
		}

		class BestTime { public string name, time, car; }

		HttpListener listener;
		Thread loop;
		readonly object gate = new object();
		readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		readonly Dictionary<int, List<BestTime>> times = new Dictionary<int, List<BestTime>>();
		int nextId = 10001;

		public int Port { get; private set; }
		public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
		public string HostPort { get { return "127.0.0.1:" + Port; } }

		/// <summary>Starts listening; port 0 picks a free port.</summary>
		public static Server Start(int port)
		{
			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Server s = new Server();
			s.Port = port;
			s.listener = new HttpListener();
			s.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			s.listener.Start();
			s.loop = new Thread(s.Run) { IsBackground = true, Name = "GameServer" };
			s.loop.Start();
			return s;
		}

		public void Stop()
		{
			try { listener.Close(); } catch (Exception) { }
		}

		void Run()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
			}
		}

		void Serve(HttpListenerContext ctx)
		{
			int status = 200;
			byte[] body;
			try
			{
				string raw = ctx.Request.RawUrl ?? "/";
				int qi = raw.IndexOf('?');
				string path = qi >= 0 ? raw.Substring(0, qi) : raw;
				Dictionary<string, string> q = ParseQuery(qi >= 0 ? raw.Substring(qi + 1) : string.Empty);
				string page = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
				string posted = null;
				if (ctx.Request.HasEntityBody)
				{
					using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) posted = r.ReadToEnd();
				}
				// passwords come in the POST form (WebLogic), never in the address
				q.Remove("playerLoginPwd");
				q.Remove("playerNewPwd");
				if (posted != null && (ctx.Request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
					foreach (KeyValuePair<string, string> f in ParseQuery(posted)) q[f.Key] = f.Value;
				string text;
				lock (gate) text = Answer(page, q, posted, ctx.Request.ContentType);
				if (text == null) { status = 404; text = "not found"; }
				body = Encoding.UTF8.GetBytes(text);
			}
			catch (Exception e)
			{
				status = 500;
				body = Encoding.UTF8.GetBytes("server error: " + e.Message);
			}
			try
			{
				ctx.Response.StatusCode = status;
				ctx.Response.ContentType = "text/plain; charset=utf-8";
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
			catch (Exception) { }
		}

		static Dictionary<string, string> ParseQuery(string query)
		{
			Dictionary<string, string> q = new Dictionary<string, string>();
			foreach (string part in query.Split('&'))
			{
				if (part.Length == 0) continue;
				int eq = part.IndexOf('=');
				string k = WebUtility.UrlDecode(eq >= 0 ? part.Substring(0, eq) : part);
				q[k] = eq >= 0 ? WebUtility.UrlDecode(part.Substring(eq + 1)) : string.Empty;
			}
			return q;
		}

		// ---------------------------------------------------------------- answers, by page name

		string Answer(string page, Dictionary<string, string> q, string posted, string contentType)
		{
			switch (page)
			{
				// WebLogic: base address, notice, game-server config
				case "ttbcdsip.txt": return BaseUrl;
				case "notice_mm.txt": return "欢迎来到天天飙车，祝您比赛愉快！|" + BaseUrl + "/";
				case "getserverconfig.txt":
					return string.Join("\r\n", new string[] {
						HostPort, "1", HostPort, "一区", BaseUrl, BaseUrl, "default", BaseUrl, "3.3", "0", "300", "300", "15|25|30" });
				// Billboard: its address file and the leaderboard page
				case "ttbcdwebip.txt": return HostPort + "\r\n";   // a text file, ending with its line end
				case "billboard.aspx": return BillboardPage(q, posted, contentType);
				// DownLoadAndCheckObb: the bundle list and the bundle (a blank placeholder)
				case "obblist.txt": return BaseUrl + "/data.unity3d|1";
				case "data.unity3d": return string.Empty;

				case "login.aspx": return Login(q);
				case "reg.aspx": return Reg(q);
				case "quickreg.aspx": return QuickReg();
				case "modifyname.aspx": return ModifyName(q);
				case "modifypwd.aspx": return ModifyPwd(q);
				case "getmycarsinfo.aspx": return MyCars(q);
				case "yxbbuycar.aspx": return BuyCar(q);
				case "yxbbuymap.aspx": return BuyMap(q);
				case "yxbgaizhuang.aspx": return Tune(q);
				case "getplayeritemlist.aspx": return ItemList(q);
				case "yxbbuyitem.aspx": return BuyItem(q, false);
				case "kobbuyitem.aspx": return BuyItem(q, true);
				case "kobexchangeyxb.aspx": return Exchange(q);
				case "getplayerbasicinfo.aspx": return OtherPlayer(q);
				case "adddeadpoints.aspx": return AddPoints(q, "deadPoints");
				case "addkillpoints.aspx": return AddPoints(q, "killPoints");
				case "passmonsterwave.aspx": return PassWave(q);
				case "getbillboard.aspx": return GetBillboard(q);
			}
			if (page.EndsWith(".unity3d")) return string.Empty;
			return null;
		}

		// "key=value" lines joined by \r\n (Tools.splitStrByLine); the caller unescapes the whole text first
		static string Lines(params string[] lines) { return string.Join("\r\n", lines); }
		static string Esc(string s) { return Uri.EscapeDataString(s ?? string.Empty); }
		const string Fail = "result=0";

		static string Get(Dictionary<string, string> q, string key)
		{
			string v;
			return q.TryGetValue(key, out v) ? v.Trim() : string.Empty;
		}

		static int GetInt(Dictionary<string, string> q, string key, int otherwise)
		{
			int v;
			return int.TryParse(Get(q, key), out v) ? v : otherwise;
		}

		Account Auth(Dictionary<string, string> q)
		{
			Account a;
			if (accounts.TryGetValue(Get(q, "playerLoginName"), out a) && a.pwd == Get(q, "playerLoginPwd")) return a;
			return null;
		}

		Account ByName(string name)
		{
			foreach (Account a in accounts.Values) if (a.name == name) return a;
			return null;
		}

		Account Create(string login, string pwd, string name, bool quick)
		{
			Account a = new Account { id = nextId++, loginName = login, pwd = pwd, name = name, quick = quick };
			a.cars[0] = 1;
			a.maps[0] = 1;
			for (int c = 0; c < CarCount; c++) a.tuning[c, 2] = 1;   // volume 1..5, the game's 1 to start (totalALL_net.temp_Car_Volume)
			accounts[login] = a;
			return a;
		}

		string Login(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			if (a == null) return Fail;
			return Lines("result=1", "playerID=" + a.id, "playerLoginName=" + Esc(a.loginName), "playerLoginPwd=" + Esc(a.pwd),
				"playerName=" + Esc(a.name), "Email=", "Tel=", "isQuickReg=" + (a.quick ? 1 : 0),
				"goldenMoney=" + a.golden, "silverMoney=" + a.silver, "moneyEx1=0", "moneyEx2=0", "moneyEx3=0",
				"score=" + a.score, "killPoint=" + a.killPoint);
		}

		string Reg(Dictionary<string, string> q)
		{
			string login = Get(q, "playerLoginName"), pwd = Get(q, "playerLoginPwd"), name = Get(q, "playerName");
			if (login.Length == 0 || pwd.Length == 0 || name.Length == 0) return Fail;
			if (accounts.ContainsKey(login) || ByName(name) != null) return Fail;
			Account a = Create(login, pwd, name, false);
			return Lines("result=1", "playerLoginName=" + Esc(a.loginName), "playerLoginPwd=" + Esc(a.pwd));
		}

		string QuickReg()
		{
			int id = nextId;
			string login = "quick" + id;
			while (accounts.ContainsKey(login)) login = "quick" + id + "_" + accounts.Count;
			string pwd = new Random(id).Next(100000, 1000000).ToString();
			Account a = Create(login, pwd, "玩家" + id, true);
			return Lines("result=1", "playerID=" + a.id, "playerLoginName=" + Esc(a.loginName), "playerLoginPwd=" + Esc(a.pwd),
				"playerName=" + Esc(a.name), "goldenMoney=" + a.golden, "silverMoney=" + a.silver);
		}

		string ModifyName(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			string name = Get(q, "playerNewName");
			if (a == null || name.Length == 0) return Fail;
			Account other = ByName(name);
			if (other != null && other != a) return Fail;
			a.name = name;
			return Lines("result=1", "playerName=" + Esc(a.name));
		}

		string ModifyPwd(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			string pwd = Get(q, "playerNewPwd");
			if (a == null || pwd.Length == 0) return Fail;
			a.pwd = pwd;
			return Lines("result=1", "playerLoginPwd=" + Esc(a.pwd));
		}

		// line 2: "cars,maps,tuning": cars "1|0|..." (9), maps "1|0|0" (3), tuning 9 x "torque|maxSpeed|volume|nitro|throttle" joined by '/'
		string MyCars(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			if (a == null) return Fail;
			List<string> tuning = new List<string>();
			for (int c = 0; c < CarCount; c++)
			{
				tuning.Add(a.tuning[c, 0] + "|" + a.tuning[c, 1] + "|" + a.tuning[c, 2] + "|" + a.tuning[c, 3] + "|" + a.tuning[c, 4]);
			}
			return Lines("result=1", string.Join("|", a.cars) + "," + string.Join("|", a.maps) + "," + string.Join("/", tuning));
		}

		string BuyCar(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			int car = GetInt(q, "itemID", -1);
			if (a == null || car < 0 || car >= CarCount || a.cars[car] == 1) return Fail;   // the game has paid with its own coins
			a.silver = Math.Max(0, a.silver - CarPrices[car]);
			a.cars[car] = 1;
			return Lines("result=1", "silverMoney=" + a.silver);
		}

		string BuyMap(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			int map = GetInt(q, "itemID", -1);
			if (a == null || map < 0 || map >= MapCount || a.maps[map] == 1) return Fail;
			a.silver = Math.Max(0, a.silver - MapPrices[map]);
			a.maps[map] = 1;
			return Lines("result=1", "silverMoney=" + a.silver);
		}

		// itemID: car 0..8; gaizhuangID: 0 torque, 1 max speed, 2 volume, 3 nitro, 4 throttle; size: levels to add (default 1).
		// Torque and volume are sold only through billing, never sent here. The coin steps the game has paid for are recorded.
		string Tune(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			int car = GetInt(q, "itemID", -1), part = GetInt(q, "gaizhuangID", -1), steps = GetInt(q, "size", 1);
			if (a == null || car < 0 || car >= CarCount || part < 1 || part > 4 || part == 2 || steps < 1 || a.cars[car] != 1) return Fail;
			int level = a.tuning[car, part];
			if (level + steps > MaxTuningLevel) return Fail;
			int cost = 0;
			for (int i = 0; i < steps; i++) cost += TuningPrices[level + i];
			a.silver = Math.Max(0, a.silver - cost);
			a.tuning[car, part] = level + steps;
			return Lines("result=1", "level=" + a.tuning[car, part], "silverMoney=" + a.silver);
		}

		// "id,start,end|..." ; an account without items answers result=0 (the caller cannot parse an empty list)
		static string ItemsLine(Account a)
		{
			List<string> parts = new List<string>();
			foreach (Item i in a.items)
			{
				parts.Add(i.id + "," + i.start.ToString("yyyy-MM-dd HH:mm:ss") + "," + i.end.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			return "items=" + string.Join("|", parts);
		}

		string ItemList(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			if (a == null || a.items.Count == 0) return Fail;
			return Lines("result=1", ItemsLine(a));
		}

		string BuyItem(Dictionary<string, string> q, bool withKOB)
		{
			Account a = Auth(q);
			int id = GetInt(q, "itemID", -1);
			if (a == null || id < 1 || id > ItemCount) return Fail;
			if (withKOB ? a.golden < ItemPriceKOB : a.silver < ItemPriceYXB) return Fail;
			if (withKOB) a.golden -= ItemPriceKOB; else a.silver -= ItemPriceYXB;
			Item item = a.items.Find(i => i.id == id);
			DateTime now = DateTime.Now;
			if (item == null)
			{
				item = new Item { id = id, start = now, end = now };
				a.items.Add(item);
			}
			if (item.end < now) { item.start = now; item.end = now; }
			item.end = item.end.AddDays(ItemDays);
			return Lines("result=1", ItemsLine(a), "itemID=" + id, (withKOB ? "KOB=" + a.golden : "YXB=" + a.silver));
		}

		string Exchange(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			int kob = GetInt(q, "KOB", 0);
			if (a == null || kob < 1 || a.golden < kob) return Fail;
			a.golden -= kob;
			a.silver += kob * YXBPerKOB;
			return Lines("result=1", "KOB=" + a.golden, "YXB=" + a.silver);
		}

		string OtherPlayer(Dictionary<string, string> q)
		{
			Account a = ByName(Get(q, "playerName"));
			if (a == null) return Fail;
			return Lines("result=1", "playerID=" + a.id, "playerName=" + Esc(a.name), "goldenMoney=" + a.golden, "silverMoney=" + a.silver,
				"moneyEx1=0", "moneyEx2=0", "moneyEx3=0", "score=" + a.score, "killPoint=" + a.killPoint, "deadPoint=" + a.deadPoint);
		}

		string AddPoints(Dictionary<string, string> q, string key)
		{
			Account a = Auth(q);
			if (a == null) return Fail;
			int n = GetInt(q, key, 0);
			if (key == "deadPoints") { a.deadPoint += n; return Lines("result=1", "deadPoint=" + a.deadPoint); }
			a.killPoint += n;
			return Lines("result=1", "killPoint=" + a.killPoint);
		}

		string PassWave(Dictionary<string, string> q)
		{
			Account a = Auth(q);
			int wave = GetInt(q, "wave", 0);
			if (a == null || wave < 1) return Fail;
			a.monsterWave = Math.Max(a.monsterWave, wave);
			a.silver += wave * SilverPerMonsterWave;
			return Lines("result=1", "silverMoney=" + a.silver);
		}

		// ---------------------------------------------------------------- leaderboard

		// "mm:ss:xx" (tool_type01.GameTime_from_float_to_string_02) as a sortable number
		static long TimeKey(string t)
		{
			string[] p = t.Split(':');
			long key = 0;
			foreach (string s in p)
			{
				int v;
				if (!int.TryParse(s, out v)) return long.MaxValue;
				key = key * 1000 + v;
			}
			return p.Length == 3 ? key : long.MaxValue;
		}

		List<BestTime> Ranked(int map)
		{
			List<BestTime> list;
			if (!times.TryGetValue(map, out list)) { list = new List<BestTime>(); times[map] = list; }
			list.Sort((x, y) => x.time == y.time ? string.CompareOrdinal(x.name, y.name) : TimeKey(x.time).CompareTo(TimeKey(y.time)));
			return list;
		}

		static string RefreshList(List<BestTime> list)
		{
			StringBuilder sb = new StringBuilder();
			foreach (BestTime b in list) sb.Append('|').Append(b.name).Append(',').Append(b.time).Append(',').Append(b.car);
			return sb.ToString();
		}

		// POST (WWWForm, one field with an empty name) "name|mm:ss:xx|mapID|carID" -> "MyRank|mapID|rank" (0-based);
		// GET ?playerAction=refresh&mapID=N -> "Refresh|N|name,time,car|..." fastest first
		string BillboardPage(Dictionary<string, string> q, string posted, string contentType)
		{
			if (posted != null)
			{
				string[] p = FormValue(posted, contentType).Trim().Split('|');
				int map, car;
				if (p.Length != 4 || p[0].Length == 0 || TimeKey(p[1]) == long.MaxValue || !int.TryParse(p[2], out map) || !int.TryParse(p[3], out car)) return "error";
				List<BestTime> list = Ranked(map);
				BestTime mine = list.Find(b => b.name == p[0]);
				if (mine == null) { mine = new BestTime { name = p[0], time = p[1], car = car.ToString() }; list.Add(mine); }
				else if (TimeKey(p[1]) < TimeKey(mine.time)) { mine.time = p[1]; mine.car = car.ToString(); }
				list = Ranked(map);
				return "MyRank|" + map + "|" + list.IndexOf(mine);
			}
			int mapID;
			if (Get(q, "playerAction") != "refresh" || !int.TryParse(Get(q, "mapID"), out mapID)) return "error";
			return "Refresh|" + mapID + RefreshList(Ranked(mapID));
		}

		// the record out of a form body: urlencoded "=value" (or "key=value&..."), multipart, or the bare text
		static string FormValue(string body, string contentType)
		{
			if (contentType != null && contentType.StartsWith("multipart/"))
			{
				int start = body.IndexOf("\r\n\r\n");
				if (start < 0) return string.Empty;
				start += 4;
				int end = body.IndexOf("\r\n--", start);
				return end < 0 ? body.Substring(start) : body.Substring(start, end - start);
			}
			if (body.Contains("|") && !body.StartsWith("=")) return body;
			foreach (string part in body.Split('&'))
			{
				int eq = part.IndexOf('=');
				if (eq >= 0) return WebUtility.UrlDecode(part.Substring(eq + 1));
			}
			return WebUtility.UrlDecode(body);
		}

		// WebLogic.startGetBillboard: the first map's leaderboard and the player's 0-based rank on it (the list's length when absent)
		string GetBillboard(Dictionary<string, string> q)
		{
			Account a;
			if (!accounts.TryGetValue(Get(q, "playerLoginName"), out a)) return Fail;
			List<BestTime> list = Ranked(0);
			int rank = list.FindIndex(b => b.name == a.name);
			if (rank < 0) rank = list.Count;
			return Lines("result=1", "billboard=" + Esc(RefreshList(list).TrimStart('|')), "rank=" + rank);
		}
	}
}
