// Stands in for Unity 4's PlayerPrefs (UnityEngine): values kept in memory, read from StandIn.Engine.PrefsFile when
// first used (or when that path changes), written to it on Save. The file: one key a line, "KEY<TAB>TYPE<TAB>VALUE",
// TYPE int, float or string, with '\\', tab, newline and carriage return escaped as \\ \t \n \r.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using StandIn;

namespace UnityEngine
{
	public sealed class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static bool loaded;
		static string loadedFrom;

		static void Load()
		{
			if (loaded && loadedFrom == Engine.PrefsFile) return;
			loaded = true;
			loadedFrom = Engine.PrefsFile;
			values.Clear();
			if (loadedFrom == null || !File.Exists(loadedFrom)) return;
			foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[0]);
				string value = Unescape(parts[2]);
				if (parts[1] == "int") values[key] = int.Parse(value, CultureInfo.InvariantCulture);
				else if (parts[1] == "float") values[key] = float.Parse(value, CultureInfo.InvariantCulture);
				else values[key] = value;
			}
		}

		// Engine.Reset: forget the values in memory; the next use reads Engine.PrefsFile again.
		internal static void ResetMemory()
		{
			values.Clear();
			loaded = false;
			loadedFrom = null;
		}

		// For the start's `prefs` command: every key with its value (int, float or string), sorted by key.
		internal static List<KeyValuePair<string, object>> Entries()
		{
			Load();
			List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>(values);
			list.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
			return list;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			Load();
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			Load();
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			Load();
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt(string key, int value) { Load(); values[key] = value; }
		public static void SetFloat(string key, float value) { Load(); values[key] = value; }
		public static void SetString(string key, string value) { Load(); values[key] = value ?? ""; }

		public static void Save()
		{
			Load();
			if (Engine.PrefsFile == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> e in Entries())
			{
				string type = e.Value is int ? "int" : e.Value is float ? "float" : "string";
				string value = e.Value is float ? ((float)e.Value).ToString("R", CultureInfo.InvariantCulture)
					: Convert.ToString(e.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(e.Key)).Append('\t').Append(type).Append('\t').Append(Escape(value)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(Engine.PrefsFile));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Engine.PrefsFile, sb.ToString(), new UTF8Encoding(false));
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}
}

namespace StandIn
{
	// What the start's `prefs` command prints: every PlayerPrefs key with its value, sorted by key.
	public static class PrefsView
	{
		public static List<KeyValuePair<string, object>> Entries()
		{
			return UnityEngine.PlayerPrefs.Entries();
		}
	}
}
