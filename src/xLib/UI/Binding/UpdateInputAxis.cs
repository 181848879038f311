using UnityEngine;

namespace xLib.UI.Binding {
	/// <summary>
	/// Holds an axis name; its Awake and FixedUpdate bodies are empty.
	/// </summary>
	public class UpdateInputAxis : MonoBehaviour {

		public string axisName;

		void Awake () {
		}

		public void FixedUpdate () {
		}
	}
}
