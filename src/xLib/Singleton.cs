using UnityEngine;

namespace xLib {
	/// <summary>
	/// The scene's one T, reached through ins once it has woken.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

		public static T ins;

		void Awake () {
			ins = this as T;
		}
	}
}
