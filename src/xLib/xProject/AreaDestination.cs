/*
 * When enabled, copies pointDestination into a static field shared by all instances; the instance
 * enabled most recently sets the value.
 */
using UnityEngine;
using UnityEngine.AI;

namespace xLib.xProject {
	public class AreaDestination : MonoBehaviour {

		public Transform pointDestination;

		public static Transform s_PointDestination;

		void OnEnable () {
			s_PointDestination = pointDestination;
		}
	}
}
