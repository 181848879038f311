/*
 * Each frame after the base Update, writes the inherited value into the local z Euler angle,
 * leaving x and y unchanged.
 */
using UnityEngine;

namespace xLib.UI.Visionalize
{
    public class VisionalizeRotate : VisionalizeBase
    {
        void Update()
        {
            base.Update();

            var vector = transform.localEulerAngles;
            vector.z = value;
            transform.localEulerAngles = vector;
        }
    }
}
