/*
 * Two components hold chosen axes of a transform fixed: one works on Euler angles and the other on
 * world position. Each Freeze reads the current value and copies target's component into the axes
 * that are flagged. It then writes the value back, so axes that are not flagged keep moving
 * freely. The onUpdate and onFixedUpdate flags decide whether this runs in Update, FixedUpdate,
 * both or neither.
 */
using UnityEngine;

namespace xLib.Tools {
    public class TransformFreezeEuler : MonoBehaviour {
        public Vector3 target;
        public bool onUpdate, onFixedUpdate;

        /// <summary>
        /// Entries 0, 1 and 2 stand for x, y and z, and Freeze reads all three, so the array needs
        /// at least three entries.
        /// </summary>
        public bool[] freezeAxis = new bool[3];
        private Vector3 temp;

        void Update() {
            if (onUpdate)
                Freeze();
        }

        void FixedUpdate() {
            if (onFixedUpdate)
                Freeze();
        }

        void Freeze() {
            // eulerAngles reads back as values in the 0–360 range, so axes that are not frozen may
            // be written back as equal angles, for example -90 becoming 270.
            temp = transform.eulerAngles;

            if (freezeAxis[0])
                temp.x = target.x;
            if (freezeAxis[1])
                temp.y = target.y;
            if (freezeAxis[2])
                temp.z = target.z;

            transform.eulerAngles = temp;
        }
    }

    public class TransformFreezePosition : MonoBehaviour {
        public Vector3 target;
        public bool onUpdate, onFixedUpdate;
        public bool[] freezeAxis = new bool[3];
        private Vector3 temp;

        void Update() {
            if (onUpdate)
                Freeze();
        }

        void FixedUpdate() {
            if (onFixedUpdate)
                Freeze();
        }

        void Freeze() {
            // Uses world position rather than localPosition, so frozen axes hold in world space
            // even if a parent moves.
            temp = transform.position;

            if (freezeAxis[0])
                temp.x = target.x;
            if (freezeAxis[1])
                temp.y = target.y;
            if (freezeAxis[2])
                temp.z = target.z;

            transform.position = temp;
        }
    }
}
