// Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in the file PlayerPrefs.txt in
// the working directory, one "key<TAB>value" a line, so progress lasts from one run to the next.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(path))
						foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('\t', 2)))
							values[pair[0]] = pair[1];
				}
				return values;
			}
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(path, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(path);
		}
	}
}
