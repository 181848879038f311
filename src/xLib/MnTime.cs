using UnityEngine;

namespace xLib {
	/// <summary>
	/// The game clock: the frame's and the physics step's seconds.
	/// </summary>
	public static class MnTime {

		public static float deltaTime {
			get { return Time.deltaTime; }
		}

		public static float fixedDeltaTime {
			get { return Time.fixedDeltaTime; }
		}
	}
}
