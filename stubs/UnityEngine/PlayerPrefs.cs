// Stand-in for UnityEngine.PlayerPrefs (the Unity engine can't be had here): kept in a plain text file, a line a key, read back at first use.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Not in the Unity API: the file, which the host sets.
		/// </summary>
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, object>();
				if (File.Exists(path))
				{
					foreach (string tLine in File.ReadAllLines(path))
					{
						string[] tParts = tLine.Split(new char[] { '\t' }, 3);
						values[tParts[0]] = tParts[1] == "int" ? (object)int.Parse(tParts[2]) : tParts[2];
					}
				}
			}
			return values;
		}

		public static void SetInt(string aKey, int aValue)
		{
			Values()[aKey] = aValue;
		}

		public static void SetString(string aKey, string aValue)
		{
			Values()[aKey] = aValue;
		}

		public static int GetInt(string aKey, int aDefault = 0)
		{
			object tValue;
			return Values().TryGetValue(aKey, out tValue) && tValue is int ? (int)tValue : aDefault;
		}

		public static string GetString(string aKey, string aDefault = "")
		{
			object tValue;
			return Values().TryGetValue(aKey, out tValue) && tValue is string ? (string)tValue : aDefault;
		}

		public static bool HasKey(string aKey)
		{
			return Values().ContainsKey(aKey);
		}

		public static void Save()
		{
			List<string> tLines = new List<string>();
			foreach (KeyValuePair<string, object> tPair in Values())
			{
				tLines.Add(tPair.Key + "\t" + (tPair.Value is int ? "int" : "string") + "\t" + tPair.Value);
			}
			File.WriteAllLines(path, tLines);
		}
	}
}
