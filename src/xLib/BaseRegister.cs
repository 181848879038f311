using UnityEngine;

namespace xLib {
	/// <summary>
	/// Base of the components that the scene's events call.
	/// </summary>
	public class BaseRegister : MonoBehaviour {
	}
}
