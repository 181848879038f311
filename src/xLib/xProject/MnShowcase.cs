using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace xLib.xProject {
	/// <summary>
	/// The showcase entries, loaded at start from the JSON list at url.
	/// </summary>
	public class MnShowcase : MonoBehaviour {

		public static List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

		public string url;

		IEnumerator Start () {
			WWW www = new WWW(url);
			yield return www;
			list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(www.text);
		}
	}
}
