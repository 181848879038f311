/*
 * Runs the base Update once with axisNameX and once with axisNameY, taking rawValue after each
 * run. It then sets the local position to that pair, limited to length 1 and multiplied by
 * multiplier.
 */
using UnityEngine;

namespace xLib.UI.Visionalize
{
    public class VisionalizeJoystick : VisionalizeBase
    {
        public string axisNameX;
        public string axisNameY;
        private Vector2 rawVector;
        private Vector2 vector;

        void Update()
        {
            axisName = axisNameX;
            base.Update();
            rawVector.x = rawValue;

            axisName = axisNameY;
            base.Update();
            rawVector.y = rawValue;

            // Example: raw (1, 1) has length 1.414, so it shrinks to about (0.707, 0.707) before
            // the multiplier.
            vector = Vector2.ClampMagnitude(rawVector, 1f) * multiplier;
            transform.localPosition = vector;
        }
    }
}
