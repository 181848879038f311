/*
 * Setup takes the entry at index from MnShowcase.list and fills the name text, the URL and each
 * sprite loader from that entry's values. An index past the end of the list leaves everything
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using xLib.Tool;

namespace xLib.xProject {
	public class InfoShowcase : MonoBehaviour {

		public byte index;

		private Dictionary<string, object> dictionary;

		public Text textName;
		public OpenURL openURL;
		public WwwLoadSprite[] loadSprite;

		public void Setup () {
			if(index >= MnShowcase.list.Count){
				return;
			}

			dictionary = MnShowcase.list[index];
			textName.text = dictionary["textName"].ToString();
			openURL.url = dictionary["url"].ToString();

			for (int i = 0; i < loadSprite.Length; i++) {
				// Loader i reads the key "image" followed by i, so with three loaders the entry
				// must hold the keys image0 to image2, or the lookup throws.
				loadSprite[i].Load(dictionary["image"+i.ToString()].ToString());
			}
		}
	}
}
