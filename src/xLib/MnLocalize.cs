using System.Collections.Generic;
using UnityEngine;

namespace xLib {
	/// <summary>
	/// Texts by key, read from Resources/Localize, a "key=text" a line; a missing key reads as itself.
	/// </summary>
	public static class MnLocalize {

		private static Dictionary<string, string> texts;

		public static string Get (string key) {
			if(texts == null){
				texts = new Dictionary<string, string>();
				foreach (string line in Resources.Load<TextAsset>("Localize").text.Split('\n')) {
					int split = line.IndexOf('=');
					if(split > 0) texts[line.Substring(0, split)] = line.Substring(split + 1).Trim();
				}
			}

			string text;
			return texts.TryGetValue(key, out text) ? text : key;
		}
	}
}
