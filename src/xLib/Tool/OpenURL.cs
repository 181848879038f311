/*
 * Opens the stored url through Application.OpenURL whenever Open is called.
 */
using UnityEngine;

namespace xLib.Tool {
	public class OpenURL : MonoBehaviour {

		public string url;

		public void Open () {
			Application.OpenURL(url);
		}
	}
}
