using UnityEngine;

namespace xLib {
	/// <summary>
	/// A game sound, played through the AudioSource beside it.
	/// </summary>
	public class xAudioSource : MonoBehaviour {

		private AudioSource audioSource;

		void Awake () {
			audioSource = GetComponent<AudioSource>();
		}

		public void Volume (float value) {
			audioSource.volume = value;
		}
	}
}
