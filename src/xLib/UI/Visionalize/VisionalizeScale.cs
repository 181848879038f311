/*
 * Each frame, sets local scale to (one minus scaleMult) plus scaleMult times value. With the
 * default up axis the result is (1, value, 1).
 */
using UnityEngine;

namespace xLib.UI.Visionalize
{
    public class VisionalizeScale : VisionalizeBase
    {
        public Vector3 scaleMult = Vector3.up;

        void Update()
        {
            base.Update();

            transform.localScale = Vector3.one - scaleMult;
            transform.localScale += scaleMult * value;
        }
    }
}
