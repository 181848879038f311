/*
 * Counts frames and unscaled time, and once at least intervalTime has passed, writes frames
 * divided by time to the text as a whole number, then starts counting again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace xLib.Tool {
	public class FPSCounter : MonoBehaviour {

		public Text text;

		public float intervalTime = 0.5f, fps;

		private int totalFrame;
		private float totalTime;

		void Update() {
			Fps();
		}

		void Fps () {
			totalFrame++;
			totalTime += Time.unscaledDeltaTime;

			if(totalTime < intervalTime){
				return;
			}

			// For example, 31 frames over 0.52 seconds gives about 59.6, which is shown as 60.
			fps = totalFrame / totalTime;
			text.text = fps.ToString("F0");

			totalFrame = 0;
			totalTime = 0f;
		}

		void FpsOld () {
			fps = 1f / Time.unscaledDeltaTime;
			text.text = fps.ToString("F0");
		}
	}
}
