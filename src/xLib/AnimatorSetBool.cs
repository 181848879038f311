/*
 * Set writes the given bool to the animator parameter named key.
 */
using UnityEngine;

namespace xLib {
	public class AnimatorSetBool : MonoBehaviour {

		public Animator animator;

		public string key;

		public void Set (bool value) {
			animator.SetBool(key, value);
		}

	}
}
