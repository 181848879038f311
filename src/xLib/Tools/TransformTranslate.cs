/*
 * Moves the object each Update by speed times MnTime.deltaTime, along local or world axes
 * depending on space.
 */
using UnityEngine;

namespace xLib.Tools {
    public class TransformTranslate : MonoBehaviour {
        public Vector3 speed;
        public Space space = Space.Self;

        void Update() {
            transform.Translate(speed * MnTime.deltaTime, space);
        }
    }
}
