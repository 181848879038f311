/*
 * Serializable UnityEvent types with a float, bool, int or no argument, which components can keep
 * as fields.
 */
using System;
using UnityEngine.Events;

namespace xLib.xEvent {
	[Serializable]
	public class EventFloat : UnityEvent<float> { }
}

namespace xLib.xEventClass {
	[Serializable]
	public class EventBool : UnityEvent<bool> { }

	[Serializable]
	public class EventInt : UnityEvent<int> { }

	[Serializable]
	public class EventUnity : UnityEvent { }
}
