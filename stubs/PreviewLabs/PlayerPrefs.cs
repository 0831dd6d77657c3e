// Replacement for the third-party PreviewLabs.PlayerPrefs script, which no registry serves: the
// game's saved data. Values live in memory; the first use loads them from PlayerPrefs.txt in the
// current folder, and Flush writes them all there, so what is not flushed is lost.
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		const string fileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		/// <summary>The saved values, one key and value a line, split by a tab.</summary>
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(fileName))
						foreach (string line in File.ReadAllLines(fileName))
						{
							string[] keyAndValue = line.Split('\t', 2);
							values[keyAndValue[0]] = keyAndValue[1];
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		/// <summary>0 for a missing key or one that holds no whole number.</summary>
		public static int GetInt(string key)
		{
			int value;
			string text;
			return Values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		/// <summary>"" for a missing key.</summary>
		public static string GetString(string key)
		{
			string text;
			return Values.TryGetValue(key, out text) ? text : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(fileName, lines);
		}
	}
}
