/*
 * Rotates the object each Update by speed times MnTime.deltaTime, around the axes of the chosen
 * space.
 */
using UnityEngine;

namespace xLib.Tools {
    public class TransformRotate : MonoBehaviour {
        public Vector3 speed;
        public Space space = Space.Self;

        void Update() {
            transform.Rotate(speed * MnTime.deltaTime, space);
        }
    }
}
