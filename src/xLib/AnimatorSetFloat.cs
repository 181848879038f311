/*
 * Set writes the given float to the animator parameter named key.
 */
using UnityEngine;

namespace xLib {
	public class AnimatorSetFloat : MonoBehaviour {

		public Animator animator;

		public string key;

		public void Set (float value) {
			animator.SetFloat(key, value);
		}

	}
}
