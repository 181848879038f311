/*
 * Each frame after the base Update, writes the inherited value into the local y position, leaving
 * x and z unchanged.
 */
using UnityEngine;

namespace xLib.UI.Visionalize
{
    public class VisionalizeTranslate : VisionalizeBase
    {
        void Update()
        {
            base.Update();

            var vector = transform.localPosition;
            vector.y = value;
            transform.localPosition = vector;
        }
    }
}
