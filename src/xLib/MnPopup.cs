using System;
using UnityEngine;
using UnityEngine.UI;

namespace xLib {
	/// <summary>
	/// The warning window: its accept button runs onAcceptWindow and closes it, cancel only closes it.
	/// </summary>
	public class MnPopup : Singleton<MnPopup> {

		public static Action onAcceptWindow = delegate { };

		public GameObject window;
		public Text textHeaderWindow;
		public Text textInfoWindow;

		public void ShowWindow () {
			window.SetActive(true);
		}

		public void OnAcceptWindow () {
			onAcceptWindow();
			window.SetActive(false);
		}

		public void OnCancelWindow () {
			window.SetActive(false);
		}
	}
}
