using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace xLib.Tool {
	/// <summary>
	/// Downloads an image and shows it as a Sprite on the Image beside it.
	/// </summary>
	public class WwwLoadSprite : MonoBehaviour {

		private Image image;

		void Awake () {
			image = GetComponent<Image>();
		}

		public void Load (string url) {
			StartCoroutine(LoadSprite(url));
		}

		IEnumerator LoadSprite (string url) {
			WWW www = new WWW(url);
			yield return www;

			Texture2D texture = www.texture;
			image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
