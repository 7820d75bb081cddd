// Stand-in for PreviewLabs.PlayerPrefs: a key-value table loaded from a file under Application.persistentDataPath at first use and written back by Flush.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> table;

		static string FilePath { get { return Path.Combine(UnityEngine.Application.persistentDataPath, "PlayerPrefs.txt"); } }
		static Dictionary<string, object> T
		{
			get
			{
				if (table != null) return table;
				table = new Dictionary<string, object>();
				if (!File.Exists(FilePath)) return table;
				foreach (string line in File.ReadAllLines(FilePath))
				{
					string[] p = line.Split('\t');
					if (p.Length != 3) continue;
					string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
					switch (p[0])
					{
						case "i": table[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
						case "f": table[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
						case "b": table[key] = v == "1"; break;
						default: table[key] = v; break;
					}
				}
				return table;
			}
		}
		// A new start of the program reads the file again.
		internal static void Forget() { table = null; }

		public static void Flush()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> e in T)
			{
				object v = e.Value;
				string type = v is int ? "i" : v is float ? "f" : v is bool ? "b" : "s";
				string text = v is bool ? ((bool)v ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Uri.EscapeDataString(e.Key)).Append('\t').Append(Uri.EscapeDataString(text)).Append('\n');
			}
			Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
			File.WriteAllText(FilePath, sb.ToString());
		}

		static V Get<V>(string key, V def)
		{
			object v;
			return T.TryGetValue(key, out v) && v is V ? (V)v : def;
		}
		public static int GetInt(string key, int def) { return Get(key, def); }
		public static float GetFloat(string key, float def) { return Get(key, def); }
		public static bool GetBool(string key, bool def) { return Get(key, def); }
		public static string GetString(string key, string def) { return Get(key, def); }
		public static void SetInt(string key, int value) { T[key] = value; }
		public static void SetFloat(string key, float value) { T[key] = value; }
		public static void SetBool(string key, bool value) { T[key] = value; }
		public static void SetString(string key, string value) { T[key] = value; }
	}
}
